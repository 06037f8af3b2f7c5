/*
 * Returns the application's physical path, taken from the running context, with one directory
 * separator appended. execute resets the field, runs initialize and executePrivate, and copies the
 * field to its out parameter. executeUdp returns the same value directly. executeSubmit queues the
 * work on a thread pool worker, using a new instance and its own context.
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
   public class getpathapplication : GXProcedure
   {
      /// <summary>
      /// Standalone use: the procedure builds its own context and data stores and sets IsMain, so
      /// cleanup closes the connections it opened.
      /// </summary>
      public getpathapplication( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public getpathapplication( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out string aP0_Path )
      {
         this.AV8Path = "" ;
         initialize();
         executePrivate();
         aP0_Path=this.AV8Path;
      }

      public string executeUdp( )
      {
         execute(out aP0_Path);
         return AV8Path ;
      }

      public void executeSubmit( out string aP0_Path )
      {
         getpathapplication objgetpathapplication;
         objgetpathapplication = new getpathapplication();
         objgetpathapplication.AV8Path = "" ;
         objgetpathapplication.context.SetSubmitInitialConfig(context);
         objgetpathapplication.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgetpathapplication);
         // The out value is copied from this instance's field right away, not from the queued
         // object, so it does not carry the worker's result.
         aP0_Path=this.AV8Path;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((getpathapplication)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "PlanCapacitacion", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         /* The application's physical path, ended by its directory separator. */
         AV8Path = context.GetPhysicalPath( ) + System.IO.Path.DirectorySeparatorChar;
         // cleanup ends every executePrivate call; with IsMain false, the caller's connections
         // stay open for its own later work.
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
         AV8Path = "";
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV8Path ;
      private string aP0_Path ;
   }

}
