/*
 * Decides whether a FunId falls within an inclusive range of TraId values and returns 1 or 0 in
 * Cumple. Cursor 0 yields the rows for that FunId. Rows whose FunFecBaja is DateTime.MinValue
 * count as active and are checked against the range, while rows with a FunFecBaja only record
 * their TraId. Active rows take precedence: the TraId of the last inactive row is tested only when
 * no active row was seen. The entry points copy the inputs into fields, initialize builds the
 * buffers and provider, and executePrivate walks the cursor and sets the result.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Messaging;
using GeneXus.Metadata;
using GeneXus.Mime;
using GeneXus.Printer;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.WebControls;
using GeneXus.Webservice;
using System.Data.SqlTypes;
using GeneXus.Programs;
namespace GeneXus.Programs {
   public class pfiltraid : GXProcedure
   {
      public pfiltraid( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context) ;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("GenteagCarmine");
      }

      public pfiltraid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( int aP0_FunId ,
                           short aP1_TraIdDesde ,
                           short aP2_TraIdHasta ,
                           out short aP3_Cumple )
      {
         this.AV10FunId = aP0_FunId;
         this.AV8TraIdDesde = aP1_TraIdDesde;
         this.AV9TraIdHasta = aP2_TraIdHasta;
         this.AV11Cumple = 0 ;
         initialize();
         executePrivate();
         aP3_Cumple=this.AV11Cumple;
      }

      public short executeUdp( int aP0_FunId ,
                               short aP1_TraIdDesde ,
                               short aP2_TraIdHasta )
      {
         execute(aP0_FunId, aP1_TraIdDesde, aP2_TraIdHasta, out aP3_Cumple);
         return AV11Cumple ;
      }

      public void executeSubmit( int aP0_FunId ,
                                 short aP1_TraIdDesde ,
                                 short aP2_TraIdHasta ,
                                 out short aP3_Cumple )
      {
         pfiltraid objpfiltraid;
         objpfiltraid = new pfiltraid();
         objpfiltraid.AV10FunId = aP0_FunId;
         objpfiltraid.AV8TraIdDesde = aP1_TraIdDesde;
         objpfiltraid.AV9TraIdHasta = aP2_TraIdHasta;
         objpfiltraid.AV11Cumple = 0 ;
         objpfiltraid.context.SetSubmitInitialConfig(context);
         objpfiltraid.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objpfiltraid);
         aP3_Cumple=this.AV11Cumple;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((pfiltraid)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         // Both flags start at 0 on every run.
         AV12TieneCargoActivo = 0;
         AV11Cumple = 0;
         /* Using cursor P003E2 */
         pr_default.execute(0, new Object[] {AV10FunId});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A81FunId = P003E2_A81FunId[0] ;
            A129TraId = P003E2_A129TraId[0] ;
            n129TraId = P003E2_n129TraId[0] ;
            A151FunFecBaja = P003E2_A151FunFecBaja[0] ;
            n151FunFecBaja = P003E2_n151FunFecBaja[0] ;
            A82FunAL = P003E2_A82FunAL[0] ;
            // DateTime.MinValue marks a row with no FunFecBaja. Such a row sets
            // AV12TieneCargoActivo even when its TraId is out of range.
            if ( DateTime.MinValue == A151FunFecBaja )
            {
               AV12TieneCargoActivo = 1;
               // The range is inclusive: with Desde 10 and Hasta 20, a TraId of 10, 15 or 20 gives
               // Cumple 1. The first matching active row stops the scan.
               if ( ( A129TraId >= AV8TraIdDesde ) && ( A129TraId <= AV9TraIdHasta ) )
               {
                  AV11Cumple = 1;
                  /* Exiting from a For First loop. */
                  if (true) break;
               }
            }
            else
            {
               // Each row with a FunFecBaja overwrites AV13TraId, so only the last such row in
               // cursor order is kept.
               AV13TraId = A129TraId;
            }
            // readNext moves to the next row. The break above skips it, so the scan ends on the
            // matching row.
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // Example for range 10..20: with no active row and inactive rows with TraId 12 then 25 in
         // cursor order, AV13TraId ends as 25 and Cumple stays 0. If an active row exists outside
         // the range, Cumple stays 0 even when an inactive row's TraId is inside it.
         if ( AV12TieneCargoActivo == 0 )
         {
            if ( ( AV13TraId >= AV8TraIdDesde ) && ( AV13TraId <= AV9TraIdHasta ) )
            {
               AV11Cumple = 1;
            }
         }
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

      public override void initialize( )
      {
         scmdbuf = "";
         P003E2_A81FunId = new int[1] ;
         P003E2_A129TraId = new short[1] ;
         P003E2_n129TraId = new bool[] {false} ;
         P003E2_A151FunFecBaja = new DateTime[] {DateTime.MinValue} ;
         P003E2_n151FunFecBaja = new bool[] {false} ;
         P003E2_A82FunAL = new short[1] ;
         A151FunFecBaja = (DateTime)(DateTime.MinValue);
         // The six buffers are registered in the order FunId, TraId and its null flag, FunFecBaja
         // and its null flag, then FunAL. executePrivate reads element 0 of each after every
         // fetch.
         pr_default = new DataStoreProvider(context, new pfiltraid__default(),
            new Object[][] {
                new Object[] {
               P003E2_A81FunId, P003E2_A129TraId, P003E2_n129TraId, P003E2_A151FunFecBaja, P003E2_n151FunFecBaja, P003E2_A82FunAL
               }
            }
         );
         context.Gx_err = 0;
      }

      private short AV8TraIdDesde ;
      private short AV9TraIdHasta ;
      private short AV11Cumple ;
      private short AV12TieneCargoActivo ;
      private short A129TraId ;
      private short A82FunAL ;
      private short AV13TraId ;
      private int AV10FunId ;
      private int A81FunId ;
      private string scmdbuf ;
      private DateTime A151FunFecBaja ;
      private bool n129TraId ;
      private bool n151FunFecBaja ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P003E2_A81FunId ;
      private short[] P003E2_A129TraId ;
      private bool[] P003E2_n129TraId ;
      private DateTime[] P003E2_A151FunFecBaja ;
      private bool[] P003E2_n151FunFecBaja ;
      private short[] P003E2_A82FunAL ;
      private short aP3_Cumple ;
   }

}
