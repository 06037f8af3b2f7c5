/*
 * Puts a caller's progress message into the message list of the procedure's context and hands the
 * same text back unchanged. execute copies the argument in, runs initialize and then
 * executePrivate, and copies the text out again. executePrivate adds the text only when it is not
 * blank after trailing spaces are removed, then calls cleanup.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Data;
using System;
using System.Threading;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class pestado : GXProcedure
   {
      public pestado( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pestado( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref string aP0_Mensaje )
      {
         this.AV8Mensaje = aP0_Mensaje;
         initialize();
         executePrivate();
         aP0_Mensaje=this.AV8Mensaje;
      }

      public string executeUdp( )
      {
         execute(ref aP0_Mensaje);
         return AV8Mensaje ;
      }

      /// <summary>
      /// Runs on a thread-pool thread in a new instance whose context is set from this one, so the
      /// message goes to that new context's list; the call returns at once with this instance's own
      /// message field.
      /// </summary>
      public void executeSubmit( ref string aP0_Mensaje )
      {
         pestado objpestado;
         objpestado = new pestado();
         objpestado.AV8Mensaje = aP0_Mensaje;
         objpestado.context.SetSubmitInitialConfig(context);
         objpestado.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpestado);
         aP0_Mensaje=this.AV8Mensaje;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pestado)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The error is logged and rethrown on the pool thread, where the caller of
            // executeSubmit does not see it.
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* The progress message goes with the caller's messages; an empty one only ends the progress. */
         if ( ! (StringUtil.StrCmp(StringUtil.RTrim( AV8Mensaje), "")==0) )
         {
            GX_msglist.addItem(AV8Mensaje);
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance made with the parameterless constructor owns its context, so an
         // instance sharing a caller's context leaves the caller's connections open.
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
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV8Mensaje ;
      private string aP0_Mensaje ;
   }

}
