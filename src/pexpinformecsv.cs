/*
 * Turns the field and table list in an XML file into a semicolon-separated CSV export: each listed
 * field's type is read from Campos, and two bcp queryout commands are built, one for a header row
 * of field titles and one for the data. Both commands and a binary copy that joins their outputs
 * go into a temporary .cmd file, which is run through the shell and then deleted, and the source
 * table is dropped. If the joined file exists, it is cleaned line by line into a final file, whose
 * path is written back into the same XML file for the caller. Otherwise cancela is set to "S".
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Text;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Programs;
namespace GeneXus.Programs {
   public class pexpinformecsv : GXProcedure
   {
      /// <summary>
      /// Creates its own context and marks the run as main, so cleanup also closes the connections.
      /// </summary>
      public pexpinformecsv( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true ;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Uses the caller's context; IsMain is false, so cleanup leaves the caller's connections
      /// open.
      /// </summary>
      public pexpinformecsv( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// aP0 is both input and output: the XML read from that path is rewritten at the end with the
      /// CSV path. aP1 is "S" on failure and empty otherwise.
      /// </summary>
      public void execute( string aP0_SDTWelteTosPath ,
                           out string aP1_cancela )
      {
         this.AV16SDTWelteTosPath = aP0_SDTWelteTosPath;
         this.AV20cancela = "" ;
         initialize();
         executePrivate();
         aP1_cancela=this.AV20cancela;
      }

      public string executeUdp( string aP0_SDTWelteTosPath )
      {
         execute(aP0_SDTWelteTosPath, out aP1_cancela);
         return AV20cancela ;
      }

      /// <summary>
      /// Runs a new instance on the thread pool. aP1_cancela is taken from this instance straight
      /// away, not from the background run, so it does not show the result of that run.
      /// </summary>
      public void executeSubmit( string aP0_SDTWelteTosPath ,
                                 out string aP1_cancela )
      {
         pexpinformecsv objpexpinformecsv;
         objpexpinformecsv = new pexpinformecsv();
         objpexpinformecsv.AV16SDTWelteTosPath = aP0_SDTWelteTosPath;
         objpexpinformecsv.AV20cancela = "" ;
         objpexpinformecsv.context.SetSubmitInitialConfig(context);
         objpexpinformecsv.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objpexpinformecsv);
         aP1_cancela=this.AV20cancela;
      }

      /// <summary>
      /// Logs the exception under "PlanCapacitacion" and rethrows it on the worker thread.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pexpinformecsv)stateInfo).executePrivate();
         }
         catch (Exception e ) {
            GXUtil.SaveToEventLog( "PlanCapacitacion", e);
            throw ;
         }
      }

      private void executePrivate( )
      {
         new get_sdt_datos_conexion(context ).execute( out  AV28SDT_Datos_Conexion) ;
         AV11File.Source = AV16SDTWelteTosPath;
         AV14SDTWelteTos.FromXml(AV11File.ReadAllText(""), null, "", "");
         AV8Archivo1Path = "";
         new creaarchivotmppath(context ).execute(  "Salida1", "csv", out  AV8Archivo1Path) ;
         AV9Archivo2Path = "";
         new creaarchivotmppath(context ).execute(  "Salida2", "csv", out  AV9Archivo2Path) ;
         AV19ArchivoCSV = "";
         new creaarchivotmppath(context ).execute(  "Salida", "csv", out  AV19ArchivoCSV) ;
         // Both commands are built as strings of the form bcp "SELECT ...". A title becomes a
         // quoted literal, so the first query returns one row of column names. The second query
         // selects the real columns.
         AV25SQLTitulos = "bcp \"SELECT";
         AV18SQL = 
         "bcp \"SELECT ";
         AV31GXV1 = 1 ;
         while ( AV31GXV1 <= AV14SDTWelteTos.gxTpr_Campos.Count )
         {
            AV15SDTWelteTosCamposItem = ((SdtSDTWelteTos_CamposItem)AV14SDTWelteTos.gxTpr_Campos.Item(AV31GXV1));
            /* Using cursor P009B2 */
            pr_default.execute(0, new Object[] {AV15SDTWelteTosCamposItem.gxTpr_Camid});
            // The loop ends at status 101 (no row). A CamId missing from Campos therefore adds
            // neither a title nor a column, and the header stays aligned with the data.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A106CamId = P009B2_A106CamId[0] ;
               A113CamTipo = P009B2_A113CamTipo[0] ;
               n113CamTipo = P009B2_n113CamTipo[0] ;
               AV25SQLTitulos = AV25SQLTitulos+" '"+LiteralBcp( AV15SDTWelteTosCamposItem.gxTpr_Camdes)+"',";
               // "N" values are padded to 20 characters by convert style 2, and the decimal point
               // is swapped for a comma. For example, 1234.5 becomes "1234,5" followed by spaces,
               // which keeps the value apart from the ';' separator.
               if ( StringUtil.StrCmp(A113CamTipo, "N") == 0 )
               {
                  AV18SQL = AV18SQL+"replace(convert(char(20),["+IdentificadorBcp( AV15SDTWelteTosCamposItem.gxTpr_Camdes)+"],2),'.',','),";
               }
               else if ( StringUtil.StrCmp(A113CamTipo, "F") == 0 )
               {
                  // Style 103 gives dd/mm/yyyy, so a date fits char(10) exactly.
                  AV18SQL = AV18SQL+"convert(char(10), ["+IdentificadorBcp( AV15SDTWelteTosCamposItem.gxTpr_Camdes)+"],103),";
               }
               else
               {
                  // Any other type is right-trimmed and wrapped in double quotes built with
                  // char(34), so the literal quote never ends the command line's quoted query.
                  AV18SQL = AV18SQL+"char(34)+rtrim(["+IdentificadorBcp( AV15SDTWelteTosCamposItem.gxTpr_Camdes)+"])+char(34),";
               }
               /* Exiting from a For First loop. */
               if (true) break;
            }
            pr_default.close(0);
            AV31GXV1 = (int)(AV31GXV1+1) ;
         }
         // Removes the trailing comma left by the last field.
         AV25SQLTitulos = StringUtil.Substring( AV25SQLTitulos, 1, StringUtil.Len( AV25SQLTitulos)-1);
         GXt_char1 = AV25SQLTitulos;
         new pdecryp64(context ).execute( AV28SDT_Datos_Conexion.gxTpr_Usuariobd, out  GXt_char1) ;
         GXt_char2 = AV25SQLTitulos;
         new pdecryp64(context ).execute( AV28SDT_Datos_Conexion.gxTpr_Contraseniabd, out  GXt_char2) ;
         // -c writes character data, -C RAW applies no code page conversion, and -t; makes ';' the
         // field separator. The user and password are passed through pdecryp64 before they go on
         // the command line.
         AV25SQLTitulos = AV25SQLTitulos+"\" queryout \""+AV8Archivo1Path+"\" -c -C RAW -t; -S"+AV28SDT_Datos_Conexion.gxTpr_Servidor+" -U"+GXt_char1+" -P"+GXt_char2;
         AV18SQL = StringUtil.Substring( AV18SQL, 1, StringUtil.Len( AV18SQL)-1);
         GXt_char2 = AV18SQL;
         new pdecryp64(context ).execute( AV28SDT_Datos_Conexion.gxTpr_Usuariobd, out  GXt_char2) ;
         GXt_char1 = AV18SQL;
         new pdecryp64(context ).execute( AV28SDT_Datos_Conexion.gxTpr_Contraseniabd, out  GXt_char1) ;
         // The table name is made safe for brackets, and ".." is then split so each part is
         // bracketed. For example, Db..Tabla becomes [Db]..[Tabla].
         AV18SQL = AV18SQL+" FROM ["+StringUtil.StringReplace( IdentificadorBcp( AV14SDTWelteTos.gxTpr_Nombretabla), "..", "]..[")+"]\" queryout \""+AV9Archivo2Path+"\" -c -C RAW -t; -S"+AV28SDT_Datos_Conexion.gxTpr_Servidor+" -U"+GXt_char2+" -P"+GXt_char1;
         GXt_char1 = AV10archivoCMDPath;
         new creaarchivotmppath(context ).execute(  "GenInfCSV", "cmd", out  GXt_char1) ;
         AV10archivoCMDPath = GXt_char1;
         // The cmd file holds three lines: the header bcp, the data bcp and copy /B header+data
         // output. Because of this order, the title row comes before the data in the joined file.
         AV12Linea = AV25SQLTitulos+StringUtil.NewLine()+AV18SQL+StringUtil.NewLine()+"copy /B \""+AV8Archivo1Path+"\"+\""+AV9Archivo2Path+"\" \""+AV19ArchivoCSV+"\"";
         AV11File.Source = AV10archivoCMDPath;
         // Written in IBM850 so that cmd.exe, which reads batch files in the console code page,
         // sees the characters as intended.
         AV11File.WriteAllText(AV12Linea,"IBM850");
         // Quoted so that a temporary path with spaces still runs as a single command.
         AV10archivoCMDPath = "\""+AV10archivoCMDPath+"\"";
         AV13retN = (short)(GXUtil.Shell(AV10archivoCMDPath, 1, 0));
         AV11File.Delete();
         // The table is dropped before the output is checked, so it is gone even when the export
         // failed.
         new pdroptable(context ).execute(  AV14SDTWelteTos.gxTpr_Nombretabla) ;
         AV11File.Source = AV19ArchivoCSV;
         // A missing joined file is the only failure check here. The message blames missing SQL
         // Server command line utilities.
         if ( ! AV11File.Exists() )
         {
            GX_msglist.addItem("Error: falta instalar el programa Microsoft Command Line Utilities for SQL Server.");
            AV20cancela = "S";
            cleanup();
            if (true) return;
         }
         AV27ArchivoAux = "";
         new creaarchivotmppath(context ).execute(  "Auxiliar", "csv", out  AV27ArchivoAux) ;
         AV11File.Source = AV27ArchivoAux;
         AV21File2.Source = AV19ArchivoCSV;
         AV26lineas = AV21File2.ReadAllLines("Windows-1252");
         AV33GXV2 = 1 ;
         while ( AV33GXV2 <= AV26lineas.Count )
         {
            AV12Linea = AV26lineas.GetString(AV33GXV2);
            // Every "01/01/1753" in a line is blanked, so a date column holding that value becomes
            // an empty field between the ';' separators.
            AV12Linea = StringUtil.StringReplace( AV12Linea, "01/01/1753", "");
            AV11File.AppendAllText(AV12Linea+StringUtil.NewLine(),"Windows-1252");
            AV33GXV2 = (int)(AV33GXV2+1) ;
         }
         AV14SDTWelteTos.gxTpr_Archivocsv = AV27ArchivoAux;
         AV11File.Source = AV16SDTWelteTosPath;
         AV11File.WriteAllText(AV14SDTWelteTos.ToXml(false, true, "", ""),"");
         cleanup();
      }

      /// <summary>
      /// Escapes text for a single-quoted T-SQL literal inside a double-quoted bcp argument in a
      /// batch file. For example, O'Neil "x" becomes O''Neil '+char(34)+'x'+char(34)+', so the
      /// quote is rebuilt by concatenation. CR and LF are handled the same way, which keeps the
      /// command on one line, and % is doubled so cmd does not expand it.
      /// </summary>
      private static string LiteralBcp( string texto )
      {
         texto = StringUtil.StringReplace( texto, "'", "''");
         texto = StringUtil.StringReplace( texto, "\"", "'+char(34)+'");
         texto = StringUtil.StringReplace( texto, "\r", "'+char(13)+'");
         texto = StringUtil.StringReplace( texto, "\n", "'+char(10)+'");
         return StringUtil.StringReplace( texto, "%", "%%");
      }

      /// <summary>
      /// Prepares a name for use inside [ ]: ] is doubled (a]b becomes a]]b), double quotes and
      /// line breaks are removed, and % is doubled for cmd.
      /// </summary>
      private static string IdentificadorBcp( string nombre )
      {
         nombre = StringUtil.StringReplace( nombre, "]", "]]");
         nombre = StringUtil.StringReplace( nombre, "\"", "");
         nombre = StringUtil.StringReplace( nombre, "\r", "");
         nombre = StringUtil.StringReplace( nombre, "\n", "");
         return StringUtil.StringReplace( nombre, "%", "%%");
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

      /// <summary>
      /// Has no body, because the only cursor is closed in the field loop after each lookup.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV20cancela = "";
         AV28SDT_Datos_Conexion = new SdtSDT_Datos_Conexion(context);
         AV11File = new GxFile( context.GetPhysicalPath( ));
         AV14SDTWelteTos = new SdtSDTWelteTos(context);
         AV8Archivo1Path = "";
         AV9Archivo2Path = "";
         AV19ArchivoCSV = "";
         AV25SQLTitulos = "";
         AV18SQL = "";
         AV15SDTWelteTosCamposItem = new SdtSDTWelteTos_CamposItem(context);
         scmdbuf = "";
         // One-element buffers for the field lookup. getResults fills slot 0 for each row fetched.
         P009B2_A106CamId = new short[1] ;
         P009B2_A113CamTipo = new string[] {""} ;
         P009B2_n113CamTipo = new bool[] {false} ;
         A113CamTipo = "";
         GXt_char1 = "";
         AV10archivoCMDPath = "";
         AV12Linea = "";
         AV27ArchivoAux = "";
         GXt_char2 = "";
         AV21File2 = new GxFile( context.GetPhysicalPath( ));
         AV26lineas = new GxSimpleCollection<string>();
         pr_default = new DataStoreProvider(context, new pexpinformecsv__default(),
            new Object[][] {
                new Object[] {
               P009B2_A106CamId, P009B2_A113CamTipo, P009B2_n113CamTipo
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short A106CamId ;
      private short AV13retN ;
      /// <summary>
      /// 1-based index over the Campos collection.
      /// </summary>
      private int AV31GXV1 ;
      /// <summary>
      /// 1-based index over the lines read from the joined CSV.
      /// </summary>
      private int AV33GXV2 ;
      private string AV16SDTWelteTosPath ;
      /// <summary>
      /// "S" when the export failed, otherwise empty.
      /// </summary>
      private string AV20cancela ;
      private string AV8Archivo1Path ;
      private string AV9Archivo2Path ;
      private string AV19ArchivoCSV ;
      private string AV25SQLTitulos ;
      private string AV18SQL ;
      private string scmdbuf ;
      private string A113CamTipo ;
      private string GXt_char1 ;
      private string AV10archivoCMDPath ;
      private string AV12Linea ;
      private string AV27ArchivoAux ;
      private string GXt_char2 ;
      private bool n113CamTipo ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private short[] P009B2_A106CamId ;
      private string[] P009B2_A113CamTipo ;
      private bool[] P009B2_n113CamTipo ;
      private string aP1_cancela ;
      private GxSimpleCollection<string> AV26lineas ;
      private GxFile AV11File ;
      private GxFile AV21File2 ;
      private SdtSDTWelteTos AV14SDTWelteTos ;
      private SdtSDTWelteTos_CamposItem AV15SDTWelteTosCamposItem ;
      private SdtSDT_Datos_Conexion AV28SDT_Datos_Conexion ;
   }

   public class pexpinformecsv__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Shared by every instance. It is built the first time getCursors runs, while it is still
      /// null.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP009B2;
            prmP009B2 = new Object[] {
            new ParDef("@AV15SDTE_1Camid",GXType.Int16,3,0)
            };
            // Finds one field by CamId under NOLOCK. The caller reads only the first row.
            def= new CursorDef[] {
                new CursorDef("P009B2", "SELECT [CamId], [CamTipo] FROM [Campos] WITH (NOLOCK) WHERE [CamId] = @AV15SDTE_1Camid ORDER BY [CamId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009B2,1,GxCacheFrequency.OFF,false,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column 1 is CamId and column 2 is CamTipo. wasNull(2) records a null CamTipo,
               // which the caller handles as a quoted text column.
               case 0 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 1);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  return;
         }
      }

   }

}
