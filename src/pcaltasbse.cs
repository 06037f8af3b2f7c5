/*
 * Looks up one decimal rate for a given position number. It calls pparbse in mode "L" to fill a
 * pair of arrays, then returns the element of the decimal array at position FunBse, counted from
 * 1. initialize must run before executePrivate so that both arrays exist, with 8 elements each,
 * before pparbse receives them. As in the other procedures here, the parameterless constructor
 * owns its context and closes its connections in cleanup.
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
   public class pcaltasbse : GXProcedure
   {
      public pcaltasbse( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context) ;
         IsMain = true;
         context.SetDefaultTheme("GenteagCarmine");
      }

      public pcaltasbse( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( short aP0_FunBse ,
                           out decimal aP1_TasaBse )
      {
         this.AV8FunBse = aP0_FunBse;
         this.AV9TasaBse = 0 ;
         initialize();
         executePrivate();
         aP1_TasaBse=this.AV9TasaBse;
      }

      public decimal executeUdp( short aP0_FunBse )
      {
         execute(aP0_FunBse, out aP1_TasaBse);
         return AV9TasaBse ;
      }

      public void executeSubmit( short aP0_FunBse ,
                                 out decimal aP1_TasaBse )
      {
         pcaltasbse objpcaltasbse;
         objpcaltasbse = new pcaltasbse();
         objpcaltasbse.AV8FunBse = aP0_FunBse;
         objpcaltasbse.AV9TasaBse = 0 ;
         objpcaltasbse.context.SetSubmitInitialConfig(context);
         objpcaltasbse.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objpcaltasbse);
         aP1_TasaBse=this.AV9TasaBse;
      }

      /// <summary>
      /// Runs on the pool thread. Any exception is written to the event log under
      /// "PlanCapacitacion" and rethrown.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((pcaltasbse)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         // Both arrays are passed by reference, so pparbse may fill them in place or replace them
         // with its own arrays.
         new pparbse(context ).execute(  "L", ref  AV10VecCarpBSE, ref  AV11VecPorcBSE) ;
         // The index is 1-based: FunBse 1 reads element 0 and FunBse 8 reads element 7. A FunBse
         // of 0 or below gives a negative index and throws IndexOutOfRangeException.
         AV9TasaBse = AV11VecPorcBSE[AV8FunBse-1];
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
         AV10VecCarpBSE = new int[8];
         AV11VecPorcBSE = new decimal[8];
         context.Gx_err = 0;
      }

      private short AV8FunBse ;
      private int[] AV10VecCarpBSE ;
      private decimal AV9TasaBse ;
      private decimal[] AV11VecPorcBSE ;
      private decimal aP1_TasaBse ;
   }

}
