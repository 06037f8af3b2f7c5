/*
 * Renames columns of a table held in tempdb so that each column heading shows the date range its
 * calculation covers. executePrivate first reads the database name from the global settings, then
 * scans the first 1000 field ids. For each id from 701 to 799 whose report definition has a
 * month/day setting, it computes the date range, builds a rename script and logs it. It then runs
 * the script on the Default data store, commits, and stores the new heading back in the
 * description array. The caller's arrays are the ones updated, so the renamed headings reach it.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prencalliqff : GXProcedure
   {
      public prencalliqff( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = this.context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = this.context.GetDataStore("Master");
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public prencalliqff( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Both arrays must hold at least 1000 entries, because the loop reads indexes 0 to 999; a
      /// shorter array throws IndexOutOfRangeException. FechaDesde and FechaHasta come back holding
      /// the range of the last column renamed, or their input values if no column was renamed.
      /// </summary>
      public void execute( short aP0_InfId ,
                           ref short[] aP1_VecCamId ,
                           ref string[] aP2_VecCamDes ,
                           string aP3_Tabla ,
                           string aP4_Log ,
                           DateTime aP5_FecEmision ,
                           ref DateTime aP6_FechaDesde ,
                           ref DateTime aP7_FechaHasta )
      {
         this.AV8InfId = aP0_InfId;
         this.AV9VecCamId = aP1_VecCamId;
         this.AV10VecCamDes = aP2_VecCamDes;
         this.AV11Tabla = aP3_Tabla;
         this.AV12Log = aP4_Log;
         this.AV13FecEmision = aP5_FecEmision;
         this.AV14FechaDesde = aP6_FechaDesde;
         this.AV15FechaHasta = aP7_FechaHasta;
         initialize();
         executePrivate();
         aP1_VecCamId=this.AV9VecCamId;
         aP2_VecCamDes=this.AV10VecCamDes;
         aP6_FechaDesde=this.AV14FechaDesde;
         aP7_FechaHasta=this.AV15FechaHasta;
      }

      /// <summary>
      /// Queues the work on a new instance and returns at once. The ref arguments are copied back
      /// from this instance's fields, which the queued run does not change, so they do not reflect
      /// the renames.
      /// </summary>
      public void executeSubmit( short aP0_InfId ,
                                 ref short[] aP1_VecCamId ,
                                 ref string[] aP2_VecCamDes ,
                                 string aP3_Tabla ,
                                 string aP4_Log ,
                                 DateTime aP5_FecEmision ,
                                 ref DateTime aP6_FechaDesde ,
                                 ref DateTime aP7_FechaHasta )
      {
         prencalliqff objprencalliqff;
         objprencalliqff = new prencalliqff();
         objprencalliqff.AV8InfId = aP0_InfId;
         objprencalliqff.AV9VecCamId = aP1_VecCamId;
         objprencalliqff.AV10VecCamDes = aP2_VecCamDes;
         objprencalliqff.AV11Tabla = aP3_Tabla;
         objprencalliqff.AV12Log = aP4_Log;
         objprencalliqff.AV13FecEmision = aP5_FecEmision;
         objprencalliqff.AV14FechaDesde = aP6_FechaDesde;
         objprencalliqff.AV15FechaHasta = aP7_FechaHasta;
         objprencalliqff.context.SetSubmitInitialConfig(context);
         objprencalliqff.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprencalliqff);
         aP1_VecCamId=this.AV9VecCamId;
         aP2_VecCamDes=this.AV10VecCamDes;
         aP6_FechaDesde=this.AV14FechaDesde;
         aP7_FechaHasta=this.AV15FechaHasta;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((prencalliqff)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "PlanCapacitacion", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         // AV27Base is the database the script switches back to after working in tempdb.
         new get_sdtglobal(context ).execute( out  AV28SDTGlobal) ;
         AV27Base = AV28SDTGlobal.gxTpr_Base;
         AV16x = 1;
         while ( AV16x <= 1000 )
         {
            // AV16x runs from 1 to 1000 and reads element AV16x-1. Only ids 701 to 799 inclusive
            // are handled, so 700 and 800 are skipped.
            if ( ( AV9VecCamId[AV16x-1] >= 701 ) && ( AV9VecCamId[AV16x-1] <= 799 ) )
            {
               new leeinforme4(context ).execute( AV8InfId, AV9VecCamId[AV16x-1], out  AV17InfContenido, out  AV18InfCalTitulo, out  AV19InfCalFormula, out  AV20InfCalF1, out  AV21InfCalF2, out  AV22InfCalF3, out  AV23InfCalDesde, out  AV24InfCalHasta, out  AV25InfCalMesDia) ;
               // With an empty month/day setting no range is computed and the column keeps its
               // name.
               if ( StringUtil.StrCmp(AV25InfCalMesDia, "") != 0 )
               {
                  // All arguments are passed by ref; after this call the code uses AV14FechaDesde
                  // and AV15FechaHasta to build the heading.
                  new infcalfechas(context ).execute( ref  AV13FecEmision, ref  AV23InfCalDesde, ref  AV24InfCalHasta, ref  AV25InfCalMesDia, ref  AV14FechaDesde, ref  AV15FechaHasta) ;
                  // The heading is the trimmed current description followed by both dates in
                  // parentheses, formatted by DToC with "/" separators. For example, a description
                  // "Total   " becomes "Total (from - to)".
                  AV26NuevoTitulo = StringUtil.Trim( AV10VecCamDes[AV16x-1]) + " (" + context.localUtil.DToC( AV14FechaDesde, 2, "/") + " - " + context.localUtil.DToC( AV15FechaHasta, 2, "/") + ")";
                  AV29Sql = "USE TEMPDB" + StringUtil.NewLine( );
                  // sp_rename receives 'table.[column]' and the new name. SqlLiteral doubles
                  // single quotes, so a name such as Tot'Mes is sent as Tot''Mes and stays inside
                  // the literal.
                  AV29Sql = AV29Sql + "EXEC sp_rename '" + SqlLiteral( StringUtil.Trim( AV11Tabla)) + ".[" + SqlLiteral( StringUtil.Trim( AV10VecCamDes[AV16x-1])) + "]', '" + SqlLiteral( AV26NuevoTitulo) + "', 'COLUMN'" + StringUtil.NewLine( );
                  // The script ends by switching back to AV27Base, so later statements on the same
                  // connection run against that database again.
                  AV29Sql = AV29Sql + "USE " + StringUtil.Trim( AV27Base);
                  // The script is written to the log before it runs, followed by an empty line
                  // that separates entries.
                  new vgrabatxt(context ).execute(  AV12Log,  AV29Sql) ;
                  new vgrabatxt(context ).execute(  AV12Log,  "") ;
                  cmdBuffer=" "+AV29Sql;
                  // Runs the script directly on the Default data store's connection; the command
                  // is dropped right after and the change is committed.
                  RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
                  context.CommitDataStores("prencalliqff", pr_default);
                  // Storing the new heading keeps the array in step with the actual column name,
                  // so the caller sees the renamed heading.
                  AV10VecCamDes[AV16x-1] = AV26NuevoTitulo;
               }
            }
            AV16x = (short)(AV16x+1);
         }
         cleanup();
      }

      /// <summary>
      /// Returns null unchanged; otherwise every single quote becomes two, as SQL string literals
      /// require.
      /// </summary>
      private static string SqlLiteral( string value )
      {
         return (value == null) ? value : value.Replace("'", "''");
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
      /// pr_default has no cursors; it is the provider passed to CommitDataStores after each
      /// rename.
      /// </summary>
      public override void initialize( )
      {
         AV28SDTGlobal = new SdtsdtGlobal(context);
         AV27Base = "";
         AV18InfCalTitulo = "";
         AV19InfCalFormula = "";
         AV20InfCalF1 = "";
         AV21InfCalF2 = "";
         AV22InfCalF3 = "";
         AV25InfCalMesDia = "";
         AV26NuevoTitulo = "";
         AV29Sql = "";
         cmdBuffer = "";
         pr_default = new DataStoreProvider(context, new prencalliqff__default(),
            new Object[][] {
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV8InfId ;
      private short AV16x ;
      private short AV17InfContenido ;
      private short AV23InfCalDesde ;
      private short AV24InfCalHasta ;
      private short[] AV9VecCamId ;
      private string[] AV10VecCamDes ;
      private string AV11Tabla ;
      private string AV12Log ;
      private string AV18InfCalTitulo ;
      private string AV19InfCalFormula ;
      private string AV20InfCalF1 ;
      private string AV21InfCalF2 ;
      private string AV22InfCalF3 ;
      private string AV25InfCalMesDia ;
      private string AV26NuevoTitulo ;
      private string AV27Base ;
      private string AV29Sql ;
      private string cmdBuffer ;
      private DateTime AV13FecEmision ;
      private DateTime AV14FechaDesde ;
      private DateTime AV15FechaHasta ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private short[] aP1_VecCamId ;
      private string[] aP2_VecCamDes ;
      private DateTime aP6_FechaDesde ;
      private DateTime aP7_FechaHasta ;
      private GeneXus.Data.ADO.GxCommand RGZ ;
      private IDataStoreProvider pr_default ;
      private SdtsdtGlobal AV28SDTGlobal ;
   }

   /// <summary>
   /// prencalliqff reads no rows through cursors, so getCursors returns an empty array and
   /// getResults copies nothing.
   /// </summary>
   public class prencalliqff__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
            break;
         }
      }

   }

}
