/*
 * Builds a path string from a name and an optional extension. The string is made of the value
 * returned by gettemp, a backslash, the name, the value returned by idunico, and, when an
 * extension is given, a dot and the extension. Each entry point (execute, executeUdp or
 * executeSubmit) copies the inputs into fields. Then initialize clears the working strings,
 * executePrivate writes the result into AV8path, and cleanup ends the run. This code only produces
 * the string; it creates nothing on disk.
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
   public class creaarchivotmppath : GXProcedure
   {
      /// <summary>
      /// Standalone use: creates its own context and loads the data stores, and IsMain true makes
      /// cleanup close that context's connections.
      /// </summary>
      public creaarchivotmppath( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context) ;
         IsMain = true;
         context.SetDefaultTheme("GenteagCarmine");
      }

      /// <summary>
      /// Nested use: shares the caller's context, and IsMain false keeps cleanup from closing
      /// connections the caller still holds.
      /// </summary>
      public creaarchivotmppath( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_nombre ,
                           string aP1_extension ,
                           out string aP2_path )
      {
         this.AV10nombre = aP0_nombre;
         this.AV9extension = aP1_extension;
         this.AV8path = "" ;
         initialize();
         executePrivate();
         aP2_path=this.AV8path;
      }

      public string executeUdp( string aP0_nombre ,
                                string aP1_extension )
      {
         // The out result goes to the field aP2_path; the returned AV8path holds the same value.
         execute(aP0_nombre, aP1_extension, out aP2_path);
         return AV8path ;
      }

      public void executeSubmit( string aP0_nombre ,
                                 string aP1_extension ,
                                 out string aP2_path )
      {
         creaarchivotmppath objcreaarchivotmppath;
         objcreaarchivotmppath = new creaarchivotmppath();
         objcreaarchivotmppath.AV10nombre = aP0_nombre;
         objcreaarchivotmppath.AV9extension = aP1_extension;
         objcreaarchivotmppath.AV8path = "" ;
         objcreaarchivotmppath.context.SetSubmitInitialConfig(context);
         objcreaarchivotmppath.initialize();
         // The work runs on a thread-pool thread against the new instance objcreaarchivotmppath;
         // the out value on the next line is read from this instance's own field.
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objcreaarchivotmppath);
         aP2_path=this.AV8path;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((creaarchivotmppath)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         // Example: nombre "rep" with extension "" gives gettemp-value\repidunico-value, and with
         // extension "txt" the same string followed by ".txt".
         if ( StringUtil.StrCmp(AV9extension, "") == 0 )
         {
            GXt_char1 = AV8path;
            new gettemp(context ).execute( out  GXt_char1) ;
            GXt_char2 = AV8path;
            new idunico(context ).execute( out  GXt_char2) ;
            // The separator is a literal backslash, and nombre is joined to the idunico value with
            // nothing between them.
            AV8path = GXt_char1 + "\\" + AV10nombre + GXt_char2;
         }
         else
         {
            GXt_char2 = AV8path;
            new gettemp(context ).execute( out  GXt_char2) ;
            GXt_char1 = AV8path;
            new idunico(context ).execute( out  GXt_char1) ;
            AV8path = GXt_char2 + "\\" + AV10nombre + GXt_char1 + "." + AV9extension;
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
         // Clears the result and both temporaries, so a reused instance starts from empty strings;
         // Gx_err is reset to 0.
         AV8path = "";
         GXt_char2 = "";
         GXt_char1 = "";
         context.Gx_err = 0;
      }

      private string AV10nombre ;
      private string AV9extension ;
      private string AV8path ;
      private string GXt_char2 ;
      private string GXt_char1 ;
      private string aP2_path ;
   }

}
