/*
 * Appends one line of text to a named file. initialize creates the file object with
 * context.GetPhysicalPath(). executePrivate then points it at archivo and appends linea followed
 * by StringUtil.NewLine() in Windows-1252 encoding. Each run adds exactly one line, and nothing is
 * returned to the caller.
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
   public class vgrabatxt : GXProcedure
   {
      public vgrabatxt( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context) ;
         IsMain = true;
         context.SetDefaultTheme("GenteagCarmine");
      }

      public vgrabatxt( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_archivo ,
                           string aP1_linea )
      {
         this.AV9archivo = aP0_archivo;
         this.AV8linea = aP1_linea;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Runs the append through a new instance on a thread-pool thread, and the caller does not
      /// wait for it. A failure is logged under "PlanCapacitacion" and rethrown on that thread.
      /// </summary>
      public void executeSubmit( string aP0_archivo ,
                                 string aP1_linea )
      {
         vgrabatxt objvgrabatxt;
         objvgrabatxt = new vgrabatxt();
         objvgrabatxt.AV9archivo = aP0_archivo;
         objvgrabatxt.AV8linea = aP1_linea;
         objvgrabatxt.context.SetSubmitInitialConfig(context);
         objvgrabatxt.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objvgrabatxt);
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((vgrabatxt)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         // Source must be set before AppendAllText so the text goes to archivo. Two runs with
         // lines "a" and "b" leave them on separate lines, each ended by the newline.
         AV10File.Source = AV9archivo;
         AV10File.AppendAllText(AV8linea+StringUtil.NewLine(), "Windows-1252");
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
         // The GxFile is created with context.GetPhysicalPath(), and it must exist before
         // executePrivate sets its Source.
         AV10File = new GxFile(context.GetPhysicalPath());
         context.Gx_err = 0;
      }

      private string AV9archivo ;
      private string AV8linea ;
      private GxFile AV10File ;
   }

}
