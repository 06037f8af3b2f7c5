/*
 * Reads the connection data that the session keeps under "datos_conexion" and hands it back as an
 * SdtSDT_Datos_Conexion. execute runs initialize, which takes the session from the context, and
 * then executePrivate, which fills the object from the session's XML and calls cleanup. executeUdp
 * wraps execute so the object is its return value. executeSubmit does the read on a thread pool
 * worker, using a new instance with its own context.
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
   public class get_sdt_datos_conexion : GXProcedure
   {
      public get_sdt_datos_conexion( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Shares the caller's context, so IsMain stays false and cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public get_sdt_datos_conexion( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out SdtSDT_Datos_Conexion aP0_SDT_Datos_Conexion )
      {
         this.AV9SDT_Datos_Conexion = new SdtSDT_Datos_Conexion(context) ;
         initialize();
         executePrivate();
         aP0_SDT_Datos_Conexion=this.AV9SDT_Datos_Conexion;
      }

      public SdtSDT_Datos_Conexion executeUdp( )
      {
         execute(out aP0_SDT_Datos_Conexion);
         return AV9SDT_Datos_Conexion ;
      }

      public void executeSubmit( out SdtSDT_Datos_Conexion aP0_SDT_Datos_Conexion )
      {
         get_sdt_datos_conexion objget_sdt_datos_conexion;
         objget_sdt_datos_conexion = new get_sdt_datos_conexion();
         objget_sdt_datos_conexion.AV9SDT_Datos_Conexion = new SdtSDT_Datos_Conexion(context) ;
         objget_sdt_datos_conexion.context.SetSubmitInitialConfig(context);
         objget_sdt_datos_conexion.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objget_sdt_datos_conexion);
         // The out value is taken from this instance's field at once, not from the queued object,
         // which fills its own field later on the worker.
         aP0_SDT_Datos_Conexion=this.AV9SDT_Datos_Conexion;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((get_sdt_datos_conexion)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // A failure on the worker is logged under the PlanCapacitacion source and then
            // rethrown.
            GXUtil.SaveToEventLog( "PlanCapacitacion", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         // initialize must run first because it sets AV8Session; FromXml then fills the object
         // from the XML text stored in the session.
         AV9SDT_Datos_Conexion.FromXml(AV8Session.Get("datos_conexion"), null, "", "");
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
         AV9SDT_Datos_Conexion = new SdtSDT_Datos_Conexion(context);
         AV8Session = context.GetSession();
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private IGxSession AV8Session ;
      private SdtSDT_Datos_Conexion aP0_SDT_Datos_Conexion ;
      private SdtSDT_Datos_Conexion AV9SDT_Datos_Conexion ;
   }

}
