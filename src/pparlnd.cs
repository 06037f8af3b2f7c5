/*
 * Looks up the numeric value ParValorNu in the Parametr table for a given ParTabla, ParParamet and
 * ParIndice and returns it through the ref parameter aP3_ParValNum. execute stores the inputs in
 * fields, initialize builds a data-store provider over pparlnd__default, and executePrivate opens
 * the SELECT cursor, copies the first row's value and cleans up before the fields are written back
 * to the ref parameters. When no row matches, the fourth parameter comes back with the value the
 * caller passed in.
 */
using GeneXus.Application ;
using GeneXus.Controls ;
using GeneXus.Controls.WebPanels ;
using GeneXus.Db.Data ;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Mail ;
using GeneXus.Mail.Protocol ;
using GeneXus.Procedure ;
using GeneXus.Resources ;
using GeneXus.Security ;
using GeneXus.Storage ;
using GeneXus.Utils ;
using GeneXus.WebControls;
using GeneXus.Http ;
using GeneXus.XML ;
using GeneXus.Search ;
using System;
using System.Drawing.Printing ;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Threading;
namespace GeneXus.Programs {
   public class pparlnd : GXProcedure
   {
      /// <summary>
      /// Owns its context, and IsMain makes cleanup close the connections it opened.
      /// </summary>
      public pparlnd( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Uses the caller's context and leaves its connections open at cleanup.
      /// </summary>
      public pparlnd( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// All four parameters are ref. The keys are written back unchanged, and aP3_ParValNum is
      /// both the default and the result: passing 1.5 for a key with no row returns 1.5, while a
      /// row holding 12.34567 returns 12.34567.
      /// </summary>
      public void execute( ref string aP0_ParTabla ,
                           ref string aP1_ParParamet ,
                           ref short aP2_ParIndice ,
                           ref decimal aP3_ParValNum )
      {
         this.A309ParTabla = aP0_ParTabla;
         this.A310ParParamet = aP1_ParParamet;
         this.A311ParIndice = aP2_ParIndice;
         this.AV8ParValNum = aP3_ParValNum;
         // initialize does not reset AV8ParValNum, which is what keeps the incoming value when no
         // row is found.
         initialize();
         executePrivate();
         aP0_ParTabla=this.A309ParTabla;
         aP1_ParParamet=this.A310ParParamet;
         aP2_ParIndice=this.A311ParIndice;
         aP3_ParValNum=this.AV8ParValNum;
      }

      /// <summary>
      /// Passes this instance's aP3_ParValNum field as the fourth ref argument, so that field
      /// supplies the default and receives the result, which is also returned.
      /// </summary>
      public decimal executeUdp( ref string aP0_ParTabla ,
                                 ref string aP1_ParParamet ,
                                 ref short aP2_ParIndice )
      {
         execute(ref aP0_ParTabla, ref aP1_ParParamet, ref aP2_ParIndice, ref aP3_ParValNum);
         return AV8ParValNum ;
      }

      /// <summary>
      /// Starts the lookup on a thread-pool thread with a new instance and its own context, and
      /// returns without waiting; the ref values written back come from this instance's fields.
      /// </summary>
      public void executeSubmit( ref string aP0_ParTabla ,
                                 ref string aP1_ParParamet ,
                                 ref short aP2_ParIndice ,
                                 ref decimal aP3_ParValNum )
      {
         pparlnd objpparlnd;
         objpparlnd = new pparlnd();
         objpparlnd.A309ParTabla = aP0_ParTabla;
         objpparlnd.A310ParParamet = aP1_ParParamet;
         objpparlnd.A311ParIndice = aP2_ParIndice;
         objpparlnd.AV8ParValNum = aP3_ParValNum;
         objpparlnd.context.SetSubmitInitialConfig(context);
         objpparlnd.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpparlnd);
         aP0_ParTabla=this.A309ParTabla;
         aP1_ParParamet=this.A310ParParamet;
         aP2_ParIndice=this.A311ParIndice;
         aP3_ParValNum=this.AV8ParValNum;
      }

      /// <summary>
      /// Logs an exception from the queued run under the event-log source PlanCapacitacion, then
      /// rethrows it.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pparlnd)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw ;
         }
      }

      /// <summary>
      /// Binds the key in ParTabla, ParParamet, ParIndice order to match the cursor's ParDef list.
      /// </summary>
      void executePrivate( )
      {
         /* Using cursor P000P2 */
         pr_default.execute(0, new Object[] {A309ParTabla, A310ParParamet, A311ParIndice});
         // Makes at most one pass: the break stops after the first row, and status 101 skips the
         // loop when the key has no row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A15ParValorNu = P000P2_A15ParValorNu[0];
            AV8ParValNum = A15ParValorNu;
            /* Exit For each command. Update data (if necessary), close cursors & exit. */
            if (true) break;
         }
         pr_default.close(0);
         this.cleanup();
      }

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
      /// The buffer arrays are passed in the order getResults fills them, from buf[0] ParTabla to
      /// buf[3] ParValorNu.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         P000P2_A309ParTabla = new string[] {""} ;
         P000P2_A310ParParamet = new string[] {""} ;
         P000P2_A311ParIndice = new short[1] ;
         P000P2_A15ParValorNu = new decimal[1] ;
         pr_default = new DataStoreProvider(context, new pparlnd__default(),
            new Object[][] {
                new Object[] {
               P000P2_A309ParTabla, P000P2_A310ParParamet, P000P2_A311ParIndice, P000P2_A15ParValorNu
               }
            }
         );
         context.Gx_err = 0;
      }

      private short A311ParIndice ;
      private decimal AV8ParValNum ;
      private decimal A15ParValorNu ;
      private string A309ParTabla ;
      private string A310ParParamet ;
      private string scmdbuf ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private string aP0_ParTabla ;
      private string aP1_ParParamet ;
      private short aP2_ParIndice ;
      private decimal aP3_ParValNum ;
      private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
      private string[] P000P2_A309ParTabla ;
      private string[] P000P2_A310ParParamet ;
      private short[] P000P2_A311ParIndice ;
      private decimal[] P000P2_A15ParValorNu ;
   }

   /// <summary>
   /// Supplies the single read cursor for pparlnd; its definition is built on the first call and
   /// kept in the static def array.
   /// </summary>
   public class pparlnd__default : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;

      public  ICursor[] getCursors( )
      {
          cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
    }

    private  void cursorDefinitions( )
    {
      if ( def == null )
      {
        Object[] prmP000P2;
        prmP000P2 = new Object[] {
        new ParDef("@ParTabla",GXType.VarChar, 10,0) ,
        new ParDef("@ParParamet",GXType.VarChar, 10,0) ,
        new ParDef("@ParIndice",GXType.Int16, 3,0)
        };
        // Selects by equality on all three key columns; WITH (NOLOCK) reads without taking shared
        // locks.
        def= new CursorDef[] {
            new CursorDef("P000P2", "SELECT [ParTabla], [ParParamet], [ParIndice], [ParValorNu] FROM [Parametr] WITH (NOLOCK) WHERE [ParTabla] = @ParTabla and [ParParamet] = @ParParamet and [ParIndice] = @ParIndice ORDER BY [ParTabla], [ParParamet], [ParIndice] ",false,GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000P2,1,GxCacheFrequency.OFF,false,true )
        };
      }
   }

   public  void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
   {
      switch ( cursor )
      {
            // Reads the keys as strings of length 10 and a short, matching the parameter sizes,
            // and reads ParValorNu as a decimal.
            case 0 :
               ((string[]) buf[0])[0] = rslt.getString(1, 10);
               ((string[]) buf[1])[0] = rslt.getString(2, 10);
               ((short[]) buf[2])[0] = rslt.getShort(3);
               ((decimal[]) buf[3])[0] = rslt.getDecimal(4);
               return;
      }
   }

}

}
