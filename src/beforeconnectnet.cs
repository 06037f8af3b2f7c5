/*
 * Fills in the user, password and connection text of a GxDataStore before it connects.
 * executePrivate first reads connection data through get_sdt_datos_conexion. It falls back to
 * get_sdtglobal for a blank database name, and to gente.ini (read through leegenteini) for a blank
 * server and its credentials, which it then saves with set_sdt_datos_conexion. Every run passes
 * the stored credentials through pdecryp64 before putting them on the connection, and the database
 * name is chosen from the data store Id. execute works on the caller's thread, while executeSubmit
 * works on a fresh instance queued on the thread pool.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
namespace GeneXus.Programs
{
   public class beforeconnectnet : GXProcedure
   {
      /// <summary>
      /// Shares the caller's context, and IsMain false keeps cleanup from closing the caller's
      /// connections.
      /// </summary>
      public beforeconnectnet( IGxContext context )
      {
         this.context = context ;
         IsMain = false ;
      }

      /// <summary>
      /// Builds its own context and data stores, and IsMain true makes cleanup close that context's
      /// connections when it finishes.
      /// </summary>
      public beforeconnectnet( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("GenteagCarmine");
      }

      public void execute( ref GeneXus.Data.ADO.GxDataStore aP0_DBConnection )
      {
         this.AV11DBConnection = aP0_DBConnection;
         initialize();
         executePrivate();
         aP0_DBConnection=this.AV11DBConnection;
      }

      public GeneXus.Data.ADO.GxDataStore executeUdp( )
      {
         execute(ref aP0_DBConnection);
         return AV11DBConnection ;
      }

      /// <summary>
      /// Queues a new instance on the thread pool and returns at once, so aP0_DBConnection is
      /// written back before the queued work has necessarily run.
      /// </summary>
      public void executeSubmit( ref GeneXus.Data.ADO.GxDataStore aP0_DBConnection )
      {
         beforeconnectnet objbeforeconnectnet;
         objbeforeconnectnet = new beforeconnectnet();
         objbeforeconnectnet.AV11DBConnection = aP0_DBConnection;
         objbeforeconnectnet.context.SetSubmitInitialConfig(context);
         objbeforeconnectnet.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objbeforeconnectnet);
         aP0_DBConnection=objbeforeconnectnet.AV11DBConnection;
      }

      /// <summary>
      /// Runs on a pool thread, where the exception is written to the event log and then rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((beforeconnectnet)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         new get_sdt_datos_conexion(context ).execute( out  AV16SDT_Datos_Conexion) ;
         if ( string.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV16SDT_Datos_Conexion.gxTpr_Base))) )
         {
            new get_sdtglobal(context ).execute( out  AV15sdtGlobal) ;
            AV16SDT_Datos_Conexion.gxTpr_Base = AV15sdtGlobal.gxTpr_Base;
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV16SDT_Datos_Conexion.gxTpr_Servidor))) )
         {
            // Entered only when no server is stored, so the server and both credentials all come
            // from gente.ini. Any retN other than 0 goes to the else branch, which adds the
            // message, saves nothing and leaves the server blank for the connection text below.
            new leegenteini(context ).execute( "servidor", out  AV14valor, out  AV13retN ) ;
            if ( AV13retN == 0 )
            {
               AV16SDT_Datos_Conexion.gxTpr_Servidor = StringUtil.StringReplace( AV14valor, ":", ",");
               new leegenteini(context ).execute( "usuario", out  AV14valor, out  AV13retN ) ;
               GXt_char1 = AV14valor;
               // The usuario value goes through pdecryp64 and then loses its first two characters,
               // because Substring starts at position 3. For example, a result of "xxsa" leaves
               // "sa".
               new pdecryp64(context ).execute( AV14valor, out  GXt_char1) ;
               AV14valor = GXt_char1;
               AV14valor = StringUtil.Substring( AV14valor, 3, 100);
               AV16SDT_Datos_Conexion.gxTpr_Usuariobd = AV14valor;
               // The password key is looked up with the ñ spelling first, and the spelling without
               // it is tried only if that gives a blank value.
               new leegenteini(context ).execute( "contraseña", out  AV14valor, out  AV13retN ) ;
               if ( string.IsNullOrEmpty(StringUtil.RTrim( AV14valor)) )
               {
                  new leegenteini(context ).execute( "contrasenia", out  AV14valor, out  AV13retN ) ;
               }
               GXt_char1 = AV14valor;
               new pdecryp64(context ).execute( AV14valor, out  GXt_char1) ;
               AV14valor = GXt_char1;
               AV14valor = StringUtil.Substring( AV14valor, 3, 100);
               AV16SDT_Datos_Conexion.gxTpr_Contraseniabd = AV14valor;
               GXt_char1 = "";
               // Both credentials go through pencryp64 before set_sdt_datos_conexion saves them.
               // The pdecryp64 calls after this block then apply to them just as to values that
               // were already stored.
               new pencryp64(context ).execute( AV16SDT_Datos_Conexion.gxTpr_Usuariobd, out  GXt_char1) ;
               AV16SDT_Datos_Conexion.gxTpr_Usuariobd = GXt_char1;
               GXt_char1 = "";
               new pencryp64(context ).execute( AV16SDT_Datos_Conexion.gxTpr_Contraseniabd, out  GXt_char1) ;
               AV16SDT_Datos_Conexion.gxTpr_Contraseniabd = GXt_char1;
               new set_sdt_datos_conexion(context ).execute( AV16SDT_Datos_Conexion) ;
            }
            else
            {
               Gx_msg = "Error: No existe el archivo gente.ini o no se puede acceder.";
               GX_msglist.addItem(Gx_msg);
            }
         }
         // Runs on every path, whether the credentials were just built from gente.ini or came
         // stored.
         GXt_char1 = "";
         new pdecryp64(context ).execute( AV16SDT_Datos_Conexion.gxTpr_Usuariobd, out  GXt_char1) ;
         AV16SDT_Datos_Conexion.gxTpr_Usuariobd = GXt_char1;
         GXt_char1 = "";
         new pdecryp64(context ).execute( AV16SDT_Datos_Conexion.gxTpr_Contraseniabd, out  GXt_char1) ;
         AV16SDT_Datos_Conexion.gxTpr_Contraseniabd = GXt_char1;
         // Id is compared after Upper, so "Master" and "MASTER" both match. An Id matching none of
         // the three names leaves AV9base as the empty string set in initialize, which gives
         // "Database=;".
         if ( StringUtil.StrCmp(StringUtil.Upper( AV11DBConnection.Id), "DEFAULT") == 0 )
         {
            AV9base = AV16SDT_Datos_Conexion.gxTpr_Base;
         }
         else if ( StringUtil.StrCmp(StringUtil.Upper( AV11DBConnection.Id), "MASTER") == 0 )
         {
            AV9base = "master";
         }
         else if ( StringUtil.StrCmp(StringUtil.Upper( AV11DBConnection.Id), "TELLAVIO_MASTER") == 0 )
         {
            AV9base = "TELLAVIO_MASTER";
         }
         AV11DBConnection.Connection.UserId = AV16SDT_Datos_Conexion.gxTpr_Usuariobd;
         AV11DBConnection.Connection.UserPassword = AV16SDT_Datos_Conexion.gxTpr_Contraseniabd;
         // Example: base "Nomina" and server "db01:1433" give "Database=Nomina;Server=db01,1433;".
         // The colon-to-comma replace is repeated here because a server that was already stored
         // skipped the replace above.
         AV11DBConnection.Connection.Data = "Database="+AV9base+";Server="+StringUtil.StringReplace( AV16SDT_Datos_Conexion.gxTpr_Servidor, ":", ",")+";";
         AV11DBConnection.Connection.ShowPrompt = 2;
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

      /// <summary>
      /// Runs on each execute, so a reused instance starts with blank strings and new
      /// connection-data objects.
      /// </summary>
      public override void initialize( )
      {
         AV16SDT_Datos_Conexion = new SdtSDT_Datos_Conexion(context);
         AV15sdtGlobal = new SdtsdtGlobal(context);
         AV14valor = "";
         Gx_msg = "";
         GXt_char1 = "";
         AV9base = "";
         context.Gx_err = 0;
      }

      private short AV13retN ;
      private string AV14valor ;
      private string Gx_msg ;
      private string GXt_char1 ;
      private string AV9base ;
      private GeneXus.Data.ADO.GxDataStore aP0_DBConnection ;
      private GeneXus.Data.ADO.GxDataStore AV11DBConnection ;
      private SdtsdtGlobal AV15sdtGlobal ;
      private SdtSDT_Datos_Conexion AV16SDT_Datos_Conexion ;
   }

}
