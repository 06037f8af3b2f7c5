/*
 * Reads one report-definition row from the Informe4 table, keyed by an InfId and a CamId, and
 * returns its content code, title, formula, three F text fields, two short bounds and a
 * one-character MesDia value through out parameters. A caller runs execute, which resets the
 * outputs, calls initialize to build a data-store provider over leeinforme4__default, and then
 * calls executePrivate, which opens the single SELECT cursor, copies the first row into fields and
 * cleans up; those fields are then copied to the out parameters. leeinforme4__default holds the
 * SQL and fills the one-element buffer arrays that executePrivate reads.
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
   public class leeinforme4 : GXProcedure
   {
      /// <summary>
      /// Builds its own context and loads the data stores, and sets IsMain so that cleanup later
      /// closes the connections this instance opened; it also sets the default theme.
      /// </summary>
      public leeinforme4( )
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
      /// Shares the caller's context; IsMain stays false, so cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public leeinforme4( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Outputs get defaults first, so a caller that reads them after no row matched sees 0 for
      /// numbers and empty strings, except InfCalMesDia, which initialize then sets to a single
      /// space.
      /// </summary>
      public void execute( short aP0_InfId ,
                           short aP1_CamId ,
                           out short aP2_InfContenido ,
                           out string aP3_InfCalTitulo ,
                           out string aP4_InfCalFormula ,
                           out string aP5_InfCalF1 ,
                           out string aP6_InfCalF2 ,
                           out string aP7_InfCalF3 ,
                           out short aP8_infCalDesde ,
                           out short aP9_infCalHasta ,
                           out string aP10_InfCalMesDia )
      {
         this.A709InfId = aP0_InfId;
         this.A106CamId = aP1_CamId;
         this.AV13InfContenido = 0 ;
         this.AV10InfCalTitulo = "" ;
         this.AV9InfCalFormula = "" ;
         this.AV11InfCalF1 = "" ;
         this.AV12InfCalF2 = "" ;
         this.AV8InfCalF3 = "" ;
         this.AV14infCalDesde = 0 ;
         this.AV15infCalHasta = 0 ;
         this.AV16InfCalMesDia = "" ;
         // initialize must run before executePrivate because it creates pr_default and the buffer
         // arrays that the cursor writes into.
         initialize();
         executePrivate();
         // Copying back happens only after executePrivate has finished, including its cleanup
         // call.
         aP2_InfContenido=this.AV13InfContenido;
         aP3_InfCalTitulo=this.AV10InfCalTitulo;
         aP4_InfCalFormula=this.AV9InfCalFormula;
         aP5_InfCalF1=this.AV11InfCalF1;
         aP6_InfCalF2=this.AV12InfCalF2;
         aP7_InfCalF3=this.AV8InfCalF3;
         aP8_infCalDesde=this.AV14infCalDesde;
         aP9_infCalHasta=this.AV15infCalHasta;
         aP10_InfCalMesDia=this.AV16InfCalMesDia;
      }

      /// <summary>
      /// Runs execute and returns AV16InfCalMesDia; the eleventh out argument is bound to this
      /// instance's aP10_InfCalMesDia field, so the same value also lands there.
      /// </summary>
      public string executeUdp( short aP0_InfId ,
                                short aP1_CamId ,
                                out short aP2_InfContenido ,
                                out string aP3_InfCalTitulo ,
                                out string aP4_InfCalFormula ,
                                out string aP5_InfCalF1 ,
                                out string aP6_InfCalF2 ,
                                out string aP7_InfCalF3 ,
                                out short aP8_infCalDesde ,
                                out short aP9_infCalHasta )
      {
         execute(aP0_InfId, aP1_CamId, out aP2_InfContenido, out aP3_InfCalTitulo, out aP4_InfCalFormula, out aP5_InfCalF1, out aP6_InfCalF2, out aP7_InfCalF3, out aP8_infCalDesde, out aP9_infCalHasta, out aP10_InfCalMesDia);
         return AV16InfCalMesDia ;
      }

      /// <summary>
      /// Runs the read on a thread-pool thread with a fresh instance that has its own context,
      /// configured from this one by SetSubmitInitialConfig; the method returns without waiting.
      /// </summary>
      public void executeSubmit( short aP0_InfId ,
                                 short aP1_CamId ,
                                 out short aP2_InfContenido ,
                                 out string aP3_InfCalTitulo ,
                                 out string aP4_InfCalFormula ,
                                 out string aP5_InfCalF1 ,
                                 out string aP6_InfCalF2 ,
                                 out string aP7_InfCalF3 ,
                                 out short aP8_infCalDesde ,
                                 out short aP9_infCalHasta ,
                                 out string aP10_InfCalMesDia )
      {
         leeinforme4 objleeinforme4;
         objleeinforme4 = new leeinforme4();
         objleeinforme4.A709InfId = aP0_InfId;
         objleeinforme4.A106CamId = aP1_CamId;
         objleeinforme4.AV13InfContenido = 0 ;
         objleeinforme4.AV10InfCalTitulo = "" ;
         objleeinforme4.AV9InfCalFormula = "" ;
         objleeinforme4.AV11InfCalF1 = "" ;
         objleeinforme4.AV12InfCalF2 = "" ;
         objleeinforme4.AV8InfCalF3 = "" ;
         objleeinforme4.AV14infCalDesde = 0 ;
         objleeinforme4.AV15infCalHasta = 0 ;
         objleeinforme4.AV16InfCalMesDia = "" ;
         objleeinforme4.context.SetSubmitInitialConfig(context);
         objleeinforme4.initialize();
         // PropagateCulture wraps the callback, and the new instance is passed as the state
         // object, so executePrivateCatch runs that instance rather than this one.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objleeinforme4);
         // These out values come from this instance's fields, not from the queued instance, and
         // they are set without waiting for the queued work.
         aP2_InfContenido=this.AV13InfContenido;
         aP3_InfCalTitulo=this.AV10InfCalTitulo;
         aP4_InfCalFormula=this.AV9InfCalFormula;
         aP5_InfCalF1=this.AV11InfCalF1;
         aP6_InfCalF2=this.AV12InfCalF2;
         aP7_InfCalF3=this.AV8InfCalF3;
         aP8_infCalDesde=this.AV14infCalDesde;
         aP9_infCalHasta=this.AV15infCalHasta;
         aP10_InfCalMesDia=this.AV16InfCalMesDia;
      }

      /// <summary>
      /// Logs any exception from the queued run to the event log under the source name
      /// PlanCapacitacion, then rethrows it on the pool thread.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((leeinforme4)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw ;
         }
      }

      /// <summary>
      /// Opens cursor 0 with the two keys in the order its ParDef list declares them, InfId then
      /// CamId; each fetch fills the P008W2 arrays at index 0.
      /// </summary>
      void executePrivate( )
      {
         /* Using cursor P008W2 */
         pr_default.execute(0, new Object[] {A709InfId, A106CamId});
         // The loop runs while the cursor status is not 101; with no matching row it never runs,
         // and the outputs keep the defaults set by execute and initialize.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Values are read from index 0 of the buffers that leeinforme4__default.getResults
            // filled for the current row.
            A728InfConteni = P008W2_A728InfConteni[0];
            A727InfCalTitu = P008W2_A727InfCalTitu[0];
            A729InfCalForm = P008W2_A729InfCalForm[0];
            A731InfCalF1 = P008W2_A731InfCalF1[0];
            A732InfCalF2 = P008W2_A732InfCalF2[0];
            A733InfCalF3 = P008W2_A733InfCalF3[0];
            A1408InfCalDesd = P008W2_A1408InfCalDesd[0];
            n1408InfCalDesd = P008W2_n1408InfCalDesd[0];
            A1409InfCalHast = P008W2_A1409InfCalHast[0];
            n1409InfCalHast = P008W2_n1409InfCalHast[0];
            A1410InfCalMesD = P008W2_A1410InfCalMesD[0];
            n1410InfCalMesD = P008W2_n1410InfCalMesD[0];
            // The OV fields keep the output values held before this row is copied over them.
            OV14infCalDesde = AV14infCalDesde;
            OV15infCalHasta = AV15infCalHasta;
            OV16InfCalMesDia = AV16InfCalMesDia;
            AV13InfContenido = A728InfConteni;
            // The title and the three F fields are trimmed, while the formula and MesDia are
            // copied as read; for example, '  Total  ' becomes 'Total'.
            AV10InfCalTitulo = StringUtil.Trim( A727InfCalTitu);
            AV9InfCalFormula = A729InfCalForm;
            AV11InfCalF1 = StringUtil.Trim( A731InfCalF1);
            AV12InfCalF2 = StringUtil.Trim( A732InfCalF2);
            AV8InfCalF3 = StringUtil.Trim( A733InfCalF3);
            AV14infCalDesde = A1408InfCalDesd;
            AV15infCalHasta = A1409InfCalHast;
            AV16InfCalMesDia = A1410InfCalMesD;
            /* Exit For each command. Update data (if necessary), close cursors & exit. */
            if (true) break;
         }
         // The cursor is closed before cleanup, which also closes the connections when this
         // instance owns its context.
         pr_default.close(0);
         this.cleanup();
      }

      /// <summary>
      /// Closes the context's connections only for an instance built by the parameterless
      /// constructor, then calls ExitApp.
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
      /// Resets the outputs and work fields and creates pr_default. The order of the arrays in the
      /// Object[] passed to DataStoreProvider is the buf index order that getResults writes to, so
      /// buf[3] is the title and buf[13] is the MesDia null flag.
      /// </summary>
      public override void initialize( )
      {
         AV10InfCalTitulo = "" ;
         AV9InfCalFormula = "" ;
         AV11InfCalF1 = "" ;
         AV12InfCalF2 = "" ;
         AV8InfCalF3 = "" ;
         AV14infCalDesde = 0 ;
         AV15infCalHasta = 0 ;
         // MesDia starts as a single space, not an empty string, and that is what callers get when
         // no row matches.
         AV16InfCalMesDia = " " ;
         scmdbuf = "";
         P008W2_A709InfId = new short[1] ;
         P008W2_A106CamId = new short[1] ;
         P008W2_A728InfConteni = new short[1] ;
         P008W2_A727InfCalTitu = new string[] {""} ;
         P008W2_A729InfCalForm = new string[] {""} ;
         P008W2_A731InfCalF1 = new string[] {""} ;
         P008W2_A732InfCalF2 = new string[] {""} ;
         P008W2_A733InfCalF3 = new string[] {""} ;
         P008W2_A1408InfCalDesd = new short[1] ;
         P008W2_n1408InfCalDesd = new bool[] {false} ;
         P008W2_A1409InfCalHast = new short[1] ;
         P008W2_n1409InfCalHast = new bool[] {false} ;
         P008W2_A1410InfCalMesD = new string[] {""} ;
         P008W2_n1410InfCalMesD = new bool[] {false} ;
         A727InfCalTitu = "";
         A729InfCalForm = "";
         A731InfCalF1 = "";
         A732InfCalF2 = "";
         A733InfCalF3 = "";
         A1410InfCalMesD = "";
         OV16InfCalMesDia = "";
         pr_default = new DataStoreProvider(context, new leeinforme4__default(),
            new Object[][] {
                new Object[] {
               P008W2_A709InfId, P008W2_A106CamId, P008W2_A728InfConteni, P008W2_A727InfCalTitu, P008W2_A729InfCalForm, P008W2_A731InfCalF1, P008W2_A732InfCalF2, P008W2_A733InfCalF3, P008W2_A1408InfCalDesd, P008W2_n1408InfCalDesd,
               P008W2_A1409InfCalHast, P008W2_n1409InfCalHast, P008W2_A1410InfCalMesD, P008W2_n1410InfCalMesD
               }
            }
         );
         // Clears the context error code before a run.
         context.Gx_err = 0;
      }

      private short A709InfId ;
      private short A106CamId ;
      private short AV13InfContenido ;
      private short AV14infCalDesde ;
      private short AV15infCalHasta ;
      private short A728InfConteni ;
      private short A1408InfCalDesd ;
      private short A1409InfCalHast ;
      private short OV14infCalDesde ;
      private short OV15infCalHasta ;
      private string AV10InfCalTitulo ;
      private string AV11InfCalF1 ;
      private string AV12InfCalF2 ;
      private string AV8InfCalF3 ;
      private string AV16InfCalMesDia ;
      private string scmdbuf ;
      private string A727InfCalTitu ;
      private string A731InfCalF1 ;
      private string A732InfCalF2 ;
      private string A733InfCalF3 ;
      private string A1410InfCalMesD ;
      private string OV16InfCalMesDia ;
      private bool n1408InfCalDesd ;
      private bool n1409InfCalHast ;
      private bool n1410InfCalMesD ;
      private string AV9InfCalFormula ;
      private string A729InfCalForm ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
      private short[] P008W2_A709InfId ;
      private short[] P008W2_A106CamId ;
      private short[] P008W2_A728InfConteni ;
      private string[] P008W2_A727InfCalTitu ;
      private string[] P008W2_A729InfCalForm ;
      private string[] P008W2_A731InfCalF1 ;
      private string[] P008W2_A732InfCalF2 ;
      private string[] P008W2_A733InfCalF3 ;
      private short[] P008W2_A1408InfCalDesd ;
      private bool[] P008W2_n1408InfCalDesd ;
      private short[] P008W2_A1409InfCalHast ;
      private bool[] P008W2_n1409InfCalHast ;
      private string[] P008W2_A1410InfCalMesD ;
      private bool[] P008W2_n1410InfCalMesD ;
      private short aP2_InfContenido ;
      private string aP3_InfCalTitulo ;
      private string aP4_InfCalFormula ;
      private string aP5_InfCalF1 ;
      private string aP6_InfCalF2 ;
      private string aP7_InfCalF3 ;
      private short aP8_infCalDesde ;
      private short aP9_infCalHasta ;
      private string aP10_InfCalMesDia ;
   }

   /// <summary>
   /// Supplies the one read cursor for leeinforme4: getCursors wraps definition 0 in a
   /// ForEachCursor, and getResults maps its columns into the buffers.
   /// </summary>
   public class leeinforme4__default : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Static, so the cursor definitions are built on first use and then shared by all instances.
      /// </summary>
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
      // Built only once; later calls reuse def as it is.
      if ( def == null )
      {
        Object[] prmP008W2;
        // The parameter order must match the values bound by executePrivate, Object[] {A709InfId,
        // A106CamId}.
        prmP008W2 = new Object[] {
        new ParDef("@InfId",GXType.Int16, 4,0) ,
        new ParDef("@CamId",GXType.Int16, 3,0)
        };
        // Filters on both keys; WITH (NOLOCK) reads without taking shared locks, so rows from
        // uncommitted transactions can be seen.
        def= new CursorDef[] {
            new CursorDef("P008W2", "SELECT [InfId], [CamId], [InfConteni], [InfCalTitu], [InfCalForm], [InfCalF1], [InfCalF2], [InfCalF3], [InfCalDesd], [InfCalHast], [InfCalMesD] FROM [Informe4] WITH (NOLOCK) WHERE [InfId] = @InfId and [CamId] = @CamId ORDER BY [InfId], [CamId] ",false,GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008W2,1,GxCacheFrequency.OFF,false,true )
        };
      }
   }

   public  void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
   {
      switch ( cursor )
      {
            // Column numbers are 1-based in SELECT order. Strings are read with their declared
            // lengths (30 for the title, 200 for each F field, 1 for MesDia), the formula is read
            // as a long varchar, and each nullable column is followed by wasNull on the same
            // column number.
            case 0 :
               ((short[]) buf[0])[0] = rslt.getShort(1);
               ((short[]) buf[1])[0] = rslt.getShort(2);
               ((short[]) buf[2])[0] = rslt.getShort(3);
               ((string[]) buf[3])[0] = rslt.getString(4, 30);
               ((string[]) buf[4])[0] = rslt.getLongVarchar(5);
               ((string[]) buf[5])[0] = rslt.getString(6, 200);
               ((string[]) buf[6])[0] = rslt.getString(7, 200);
               ((string[]) buf[7])[0] = rslt.getString(8, 200);
               ((short[]) buf[8])[0] = rslt.getShort(9);
               ((bool[]) buf[9])[0] = rslt.wasNull(9);
               ((short[]) buf[10])[0] = rslt.getShort(10);
               ((bool[]) buf[11])[0] = rslt.wasNull(10);
               ((string[]) buf[12])[0] = rslt.getString(11, 1);
               ((bool[]) buf[13])[0] = rslt.wasNull(11);
               return;
      }
   }

}

}
