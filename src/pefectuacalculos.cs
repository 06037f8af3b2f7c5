/*
 * Applies a report's calculated columns as SQL updates on a named table. For the report id in
 * SDTWelteTos, it reads each Informe4 row with CamId 600–619 and InfConteni 2. It fills that row's
 * formula with calculation parameters, builds "UPDATE table SET [title]=formula", has
 * pconvfuncsaccesstosql rewrite it, logs it, runs it on the Default data store and commits. S111
 * writes the log lines and shares AV10Sql, AV12horaant and returnInSub with executePrivate. A
 * non-empty conversion message is logged and ends the whole run, and that message and AV12horaant
 * are returned to the caller.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
   public class pefectuacalculos : GXProcedure
   {
      public pefectuacalculos( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pefectuacalculos( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// horaant is an in/out timestamp: it is reset to the current time when executePrivate starts
      /// and moved forward each time a timing line is logged.
      /// </summary>
      public void execute( ref SdtSDTWelteTos aP0_SDTWelteTos ,
                           string aP1_nomTabla ,
                           string aP2_log ,
                           DateTime aP3_horaini ,
                           ref DateTime aP4_horaant ,
                           out string aP5_retMsg )
      {
         this.AV9SDTWelteTos = aP0_SDTWelteTos;
         this.AV15nomTabla = aP1_nomTabla;
         this.AV14log = aP2_log;
         this.AV13horaini = aP3_horaini;
         this.AV12horaant = aP4_horaant;
         this.AV18retMsg = "" ;
         initialize();
         executePrivate();
         aP0_SDTWelteTos=this.AV9SDTWelteTos;
         aP4_horaant=this.AV12horaant;
         aP5_retMsg=this.AV18retMsg;
      }

      public String executeUdp( ref SdtSDTWelteTos aP0_SDTWelteTos ,
                                string aP1_nomTabla ,
                                string aP2_log ,
                                DateTime aP3_horaini ,
                                ref DateTime aP4_horaant )
      {
         execute(ref aP0_SDTWelteTos, aP1_nomTabla, aP2_log, aP3_horaini, ref aP4_horaant, out aP5_retMsg);
         return AV18retMsg ;
      }

      public void executeSubmit( ref SdtSDTWelteTos aP0_SDTWelteTos ,
                                 string aP1_nomTabla ,
                                 string aP2_log ,
                                 DateTime aP3_horaini ,
                                 ref DateTime aP4_horaant ,
                                 out string aP5_retMsg )
      {
         pefectuacalculos objpefectuacalculos;
         objpefectuacalculos = new pefectuacalculos();
         objpefectuacalculos.AV9SDTWelteTos = aP0_SDTWelteTos;
         objpefectuacalculos.AV15nomTabla = aP1_nomTabla;
         objpefectuacalculos.AV14log = aP2_log;
         objpefectuacalculos.AV13horaini = aP3_horaini;
         objpefectuacalculos.AV12horaant = aP4_horaant;
         objpefectuacalculos.AV18retMsg = "" ;
         objpefectuacalculos.context.SetSubmitInitialConfig(context);
         objpefectuacalculos.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objpefectuacalculos);
         aP0_SDTWelteTos=this.AV9SDTWelteTos;
         aP4_horaant=this.AV12horaant;
         aP5_retMsg=this.AV18retMsg;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pefectuacalculos)(stateInfo)).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion" ,e);
            throw ;
         }
      }

      private void executePrivate( )
      {
         // This is the starting reference that S111 compares the clock against.
         AV12horaant = DateTimeUtil.Now( context);
         /* Using cursor P00982 */
         pr_default.execute(0, new Object[] {AV9SDTWelteTos.gxTpr_Infid});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A728InfConteni = P00982_A728InfConteni[0];
            A106CamId = P00982_A106CamId[0];
            A709InfId = P00982_A709InfId[0];
            A729InfCalForm = P00982_A729InfCalForm[0];
            A727InfCalTitu = P00982_A727InfCalTitu[0];
            AV8InfCalFormula = A729InfCalForm;
            // StringSearch is 1-based and returns 0 when nothing is found. Each pass replaces the
            // first "P[ … ]" placeholder until none are left.
            AV17p = (short)(StringUtil.StringSearch( AV8InfCalFormula, "P[", 1));
            while ( ( AV17p > 0 ) )
            {
               // The counter is not reset between rows, so parameters are used by 1-based position
               // across all formulas in the run. With rows "P[a]+P[b]" and "P[c]", items 1, 2 and
               // 3 are used. The text inside the brackets plays no part in choosing the item.
               AV16contador = (short)(AV16contador+1);
               // The value is printed by Str with length 5 and no decimals, then trimmed; a value
               // of 3 turns "P[x]*2" into "3*2". Everything after the closing bracket is kept
               // through the 9999-character substring.
               AV8InfCalFormula = StringUtil.Substring( AV8InfCalFormula, 1, AV17p-1) + StringUtil.Trim( StringUtil.Str( (decimal)(((SdtSDTWelteTos_ParametrosCalculoItem)AV9SDTWelteTos.gxTpr_Parametroscalculo.Item(AV16contador)).gxTpr_Valor), 5, 0)) + StringUtil.Substring( AV8InfCalFormula, StringUtil.StringSearch( AV8InfCalFormula, "]", AV17p)+1, 9999);
               AV17p = (short)(StringUtil.StringSearch( AV8InfCalFormula, "P[", 1));
            }
            // Upper-casing comes first so that the replacements match any case. REDONDEAR is
            // replaced before RED, otherwise its first three letters would be replaced on their
            // own, leaving "ROUNDONDEAR".
            AV8InfCalFormula = StringUtil.Upper( AV8InfCalFormula);
            AV8InfCalFormula = StringUtil.StringReplace( AV8InfCalFormula, "REDONDEAR", "ROUND");
            AV8InfCalFormula = StringUtil.StringReplace( AV8InfCalFormula, "RED", "ROUND");
            // The table name comes from the caller and the column title from the row, both trimmed
            // and inserted as text, with the title wrapped in square brackets.
            AV10Sql = "UPDATE " + StringUtil.Trim( AV15nomTabla) + " SET [" + StringUtil.Trim( A727InfCalTitu) + "]=" + StringUtil.Trim( AV8InfCalFormula);
            new pconvfuncsaccesstosql(context ).execute( ref  AV10Sql, out  AV18retMsg) ;
            // A non-empty message from the conversion is treated as failure of the run.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18retMsg)) )
            {
               // The message takes the statement's place so that S111 logs it. The run then ends,
               // so later rows stay unprocessed while updates already committed remain.
               AV10Sql = AV18retMsg;
               /* Execute user subroutine: S111 */
               S111 ();
               if (returnInSub)
               {
                  pr_default.close(0);
                  cleanup();
                  return;
               }
               pr_default.close(0);
               cleanup();
               return  ;
            }
            /* Execute user subroutine: S111 */
            S111 ();
            if (returnInSub)
            {
               pr_default.close(0);
               cleanup();
               return;
            }
            cmdBuffer=" "+AV10Sql;
            // Each statement gets its own command on the Default data store, which Drop releases
            // once the statement has run.
            RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            // Committing after every row means each column's update stands alone, and a later
            // failure does not undo earlier ones.
            context.CommitDataStores("pefectuacalculos",pr_default);
            pr_default.readNext(0);
         }
         pr_default.close(0);
         cleanup();
      }

      /// <summary>
      /// When a start time was given and the clock differs from both horaant and horaini, writes
      /// "seg N" (N from DateTimeUtil.TDiff of now against horaini) and a blank line, then moves
      /// horaant to now. The current SQL or error message and a blank line are written on every
      /// call. returnInSub is only reset here.
      /// </summary>
      protected void S111( )
      {
         returnInSub = false;
         if ( ! ( (DateTime.MinValue==AV13horaini) ) && ( DateTimeUtil.Now( context) != AV12horaant ) && ( DateTimeUtil.Now( context) != AV13horaini ) )
         {
            Gx_msg = "seg " + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.TDiff(DateTimeUtil.Now( context), AV13horaini)), 10, 0));
            new vgrabatxt(context ).execute(  AV14log,  Gx_msg) ;
            new vgrabatxt(context ).execute(  AV14log,  "") ;
            AV12horaant = DateTimeUtil.Now( context);
         }
         new vgrabatxt(context ).execute(  AV14log,  AV10Sql) ;
         new vgrabatxt(context ).execute(  AV14log,  "") ;
      }

      /// <summary>
      /// Closes connections only for a standalone instance, then ends the procedure through
      /// ExitApp.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Three providers are created, but only pr_default is given a cursor; the other two helpers
      /// define none.
      /// </summary>
      public override void initialize( )
      {
         AV18retMsg = "";
         scmdbuf = "";
         P00982_A728InfConteni = new short[1] ;
         P00982_A106CamId = new short[1] ;
         P00982_A709InfId = new short[1] ;
         P00982_A729InfCalForm = new string[] {""} ;
         P00982_A727InfCalTitu = new string[] {""} ;
         A729InfCalForm = "";
         A727InfCalTitu = "";
         AV8InfCalFormula = "";
         AV10Sql = "";
         cmdBuffer = "";
         Gx_msg = "";
         pr_tellavio_master = new DataStoreProvider(context, new pefectuacalculos__tellavio_master(),
            new Object[][] {
            }
         );
         pr_master = new DataStoreProvider(context, new pefectuacalculos__master(),
            new Object[][] {
            }
         );
         pr_default = new DataStoreProvider(context, new pefectuacalculos__default(),
            new Object[][] {
                new Object[] {
               P00982_A728InfConteni, P00982_A106CamId, P00982_A709InfId, P00982_A729InfCalForm, P00982_A727InfCalTitu
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short A728InfConteni ;
      private short A106CamId ;
      private short A709InfId ;
      private short AV17p ;
      private short AV16contador ;
      private string AV15nomTabla ;
      private string AV14log ;
      private string AV18retMsg ;
      private string scmdbuf ;
      private string A727InfCalTitu ;
      private string AV10Sql ;
      private string cmdBuffer ;
      private string Gx_msg ;
      private DateTime AV13horaini ;
      private DateTime AV12horaant ;
      private bool returnInSub ;
      private string A729InfCalForm ;
      private string AV8InfCalFormula ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private SdtSDTWelteTos aP0_SDTWelteTos ;
      private DateTime aP4_horaant ;
      private IDataStoreProvider pr_default ;
      private short[] P00982_A728InfConteni ;
      private short[] P00982_A106CamId ;
      private short[] P00982_A709InfId ;
      private string[] P00982_A729InfCalForm ;
      private string[] P00982_A727InfCalTitu ;
      private GxCommand RGZ ;
      private string aP5_retMsg ;
      private IDataStoreProvider pr_tellavio_master ;
      private IDataStoreProvider pr_master ;
      private SdtSDTWelteTos AV9SDTWelteTos ;
   }

   /// <summary>
   /// Helper with no cursors, bound by name to the TELLAVIO_MASTER data store; getCursors returns
   /// an empty array.
   /// </summary>
   public class pefectuacalculos__tellavio_master : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] ;
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def= new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public override string getDataStoreName( )
      {
         return "TELLAVIO_MASTER";
      }

   }

   /// <summary>
   /// Same as the helper above, but bound to the MASTER data store.
   /// </summary>
   public class pefectuacalculos__master : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] ;
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def= new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public override string getDataStoreName( )
      {
         return "MASTER";
      }

   }

   /// <summary>
   /// Defines P00982, which reads the Informe4 rows for one InfId with CamId 600–619 and InfConteni
   /// 2, ordered by InfId. It is built once into the static def on first use.
   /// </summary>
   public class pefectuacalculos__default : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00982;
            prmP00982 = new Object[] {
            new ParDef("@AV9SDTWelteTos__Infid",GXType.Int32,4,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00982", "SELECT [InfConteni], [CamId], [InfId], [InfCalForm], [InfCalTitu] FROM [Informe4] WITH (NOLOCK) WHERE ([InfId] = @AV9SDTWelteTos__Infid and [CamId] >= 600) AND ([InfConteni] = 2) AND ([CamId] <= 619) ORDER BY [InfId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00982,100, GxCacheFrequency.OFF ,true,false )
            };
         }
      }

      /// <summary>
      /// Column order follows the buffer order in pefectuacalculos.initialize: three shorts, the
      /// formula read as long varchar, and the title read as a 30-character string.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((short[]) buf[0])[0] = rslt.getShort(1) ;
                  ((short[]) buf[1])[0] = rslt.getShort(2) ;
                  ((short[]) buf[2])[0] = rslt.getShort(3) ;
                  ((string[]) buf[3])[0] = rslt.getLongVarchar(4) ;
                  ((string[]) buf[4])[0] = rslt.getString(5, 30) ;
                  return;
         }
      }

   }

}
