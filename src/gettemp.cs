/*
 * Builds the path of the temporary storage folder by asking getpathapplication for the application
 * path and appending "PublicTempStorage" to it. The result comes back through the out parameter of
 * execute or as the return value of executeUdp. The two constructors follow the same pattern as
 * the other procedures: the parameterless one owns a new context and closes its connections in
 * cleanup, while the other shares the caller's context.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class gettemp : GXProcedure
   {
      public gettemp( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public gettemp( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out string aP0_tmp )
      {
         this.AV8tmp = "" ;
         initialize();
         executePrivate();
         aP0_tmp=this.AV8tmp;
      }

      public string executeUdp( )
      {
         execute(out aP0_tmp);
         return AV8tmp ;
      }

      public void executeSubmit( out string aP0_tmp )
      {
         gettemp objgettemp;
         objgettemp = new gettemp();
         objgettemp.AV8tmp = "" ;
         objgettemp.context.SetSubmitInitialConfig(context);
         objgettemp.initialize();
         // The worker instance runs on a pool thread, and failures there are logged by
         // executePrivateCatch and then rethrown.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgettemp);
         aP0_tmp=this.AV8tmp;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gettemp)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "PlanCapacitacion", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         GXt_char1 = AV8tmp;
         // The called procedure gets this procedure's context; GXt_char1 only carries its out
         // value.
         new getpathapplication(context ).execute( out  GXt_char1) ;
         // The two strings are joined with no separator added, so any separator has to come from
         // the returned path; for a returned path of C:\app\ the result is
         // C:\app\PublicTempStorage.
         AV8tmp = GXt_char1 + "PublicTempStorage";
         cleanup();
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
         AV8tmp = "";
         GXt_char1 = "";
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV8tmp ;
      private string GXt_char1 ;
      private string aP0_tmp ;
   }

}
