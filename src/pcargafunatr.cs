/*
 * Loads attribute definitions from the FunAtrib table into a collection of SDTFunAtributosItem
 * objects, optionally filtered by type and by table. executePrivate hands the two filters to the
 * cursor. pcargafunatr__default builds the SELECT text at run time, leaves out the condition for
 * any blank filter, and copies each result row into one-element buffer arrays. For every row the
 * procedure copies the fields into an item and supplies a help text built from type, length and
 * decimals when the row has none. It then adds the item to the caller's collection, with rows
 * ordered by classification and then description.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using System.Xml.Serialization;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
   public class pcargafunatr : GXProcedure
   {
      /// <summary>
      /// Looks up the three named data stores on the caller's context, and IsMain false leaves that
      /// context's connections open at cleanup.
      /// </summary>
      public pcargafunatr( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public pcargafunatr( )
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores(context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("GenteagCarmine");
      }

      /// <summary>
      /// Adds to the collection passed in without clearing it first, so items already in it are
      /// kept.
      /// </summary>
      public void execute(  string aP0_FunATipo ,
                            string aP1_FunATabla ,
                            ref GXBaseCollection<SdtSDTFunAtributos_SDTFunAtributosItem> aP2_SDTFunAtributos )
      {
         this.AV8FunATipo = aP0_FunATipo;
         this.AV9FunATabla = aP1_FunATabla;
         this.AV10SDTFunAtributos = aP2_SDTFunAtributos;
         initialize();
         executePrivate();
         aP2_SDTFunAtributos=this.AV10SDTFunAtributos;
      }

      /// <summary>
      /// Starts from a new empty collection, so the result holds only the rows matched by this
      /// call.
      /// </summary>
      public GXBaseCollection<SdtSDTFunAtributos_SDTFunAtributosItem> executeUdp(  string aP0_FunATipo ,
                                                                                   string aP1_FunATabla )
      {
         aP2_SDTFunAtributos = new GXBaseCollection<SdtSDTFunAtributos_SDTFunAtributosItem>( context, "SDTFunAtributosItem", "GenteAGv2");
         execute(aP0_FunATipo, aP1_FunATabla, ref aP2_SDTFunAtributos);
         return AV10SDTFunAtributos ;
      }

      /// <summary>
      /// Queues a new instance on the thread pool and returns without waiting for any rows to be
      /// read.
      /// </summary>
      public void executeSubmit( string aP0_FunATipo ,
                                 string aP1_FunATabla ,
                                 ref GXBaseCollection<SdtSDTFunAtributos_SDTFunAtributosItem> aP2_SDTFunAtributos )
      {
         pcargafunatr objpcargafunatr;
         objpcargafunatr = new pcargafunatr();
         objpcargafunatr.AV8FunATipo = aP0_FunATipo;
         objpcargafunatr.AV9FunATabla = aP1_FunATabla;
         objpcargafunatr.AV10SDTFunAtributos = aP2_SDTFunAtributos;
         objpcargafunatr.context.SetSubmitInitialConfig(context);
         objpcargafunatr.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objpcargafunatr);
         aP2_SDTFunAtributos=this.AV10SDTFunAtributos;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pcargafunatr)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // These four values reach conditional_P006S2 through getDynamicStatement as
         // dynConstraints, in this order, and decide the SQL text. The two values given to execute
         // below are the ones bound to the @AV8FunATipo and @AV9FunATabla placeholders.
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              AV8FunATipo ,
                                              AV9FunATabla ,
                                              A1206FunATipo ,
                                              A1207FunATabla } ,
                                              new int[]{
                                              }
         });
         /* Using cursor P006S2 */
         pr_default.execute(0, new Object[] {AV8FunATipo, AV9FunATabla});
         // Each pass takes the current row from the P006S2 buffers that getResults filled, and
         // readNext at the bottom moves to the following row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1207FunATabla = P006S2_A1207FunATabla[0];
            A1206FunATipo = P006S2_A1206FunATipo[0];
            A1205FunAId = P006S2_A1205FunAId[0];
            A1214FunAObliga = P006S2_A1214FunAObliga[0];
            A1212FunALongit = P006S2_A1212FunALongit[0];
            A1211FunADecima = P006S2_A1211FunADecima[0];
            A1216FunAValida = P006S2_A1216FunAValida[0];
            A1218FunAAyuda = P006S2_A1218FunAAyuda[0];
            A1219FunAMayusc = P006S2_A1219FunAMayusc[0];
            A1215FunADescri = P006S2_A1215FunADescri[0];
            A1217FunAClasif = P006S2_A1217FunAClasif[0];
            AV11SDTFunTributosItem.gxTpr_Funaid = A1205FunAId;
            AV11SDTFunTributosItem.gxTpr_Funadescripcion = A1215FunADescri;
            AV11SDTFunTributosItem.gxTpr_Funatabla = A1207FunATabla;
            AV11SDTFunTributosItem.gxTpr_Funatipo = A1206FunATipo;
            AV11SDTFunTributosItem.gxTpr_Funaobligatorio = A1214FunAObliga;
            AV11SDTFunTributosItem.gxTpr_Funalongitud = A1212FunALongit;
            AV11SDTFunTributosItem.gxTpr_Funadecimales = A1211FunADecima;
            AV11SDTFunTributosItem.gxTpr_Funavalidacion = A1216FunAValida;
            // An explicit help text wins. A blank one is replaced by text built from the type
            // code, and any type other than CH, FE, AN or NU gets an empty help text.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A1218FunAAyuda)) )
            {
               AV11SDTFunTributosItem.gxTpr_Funaayuda = A1218FunAAyuda;
            }
            else
            {
               if ( StringUtil.StrCmp(A1206FunATipo, "CH") == 0 )
               {
                  AV11SDTFunTributosItem.gxTpr_Funaayuda = "S=si, N=no";
               }
               else if ( StringUtil.StrCmp(A1206FunATipo, "FE") == 0 )
               {
                  AV11SDTFunTributosItem.gxTpr_Funaayuda = "fecha dd/mm/aa";
               }
               else if ( StringUtil.StrCmp(A1206FunATipo, "AN") == 0 )
               {
                  // Example: type AN with length 1 gives "alfanumérico 1 caracter", and length 30
                  // gives "alfanumérico 30 caracteres". Str formats the length in 4 positions and
                  // Trim drops the padding.
                  AV11SDTFunTributosItem.gxTpr_Funaayuda = "alfanumérico "+StringUtil.Trim( StringUtil.Str( A1212FunALongit, 4, 0));
                  if ( A1212FunALongit == 1 )
                  {
                     AV11SDTFunTributosItem.gxTpr_Funaayuda = AV11SDTFunTributosItem.gxTpr_Funaayuda+" caracter";
                  }
                  else
                  {
                     AV11SDTFunTributosItem.gxTpr_Funaayuda = AV11SDTFunTributosItem.gxTpr_Funaayuda+" caracteres";
                  }
               }
               else if ( StringUtil.StrCmp(A1206FunATipo, "NU") == 0 )
               {
                  // Example: length 8 with 2 decimals gives "numérico 8 cifras 2 decimales", and
                  // with 0 decimals it gives "numérico 8 cifras sin decimales".
                  AV11SDTFunTributosItem.gxTpr_Funaayuda = "numérico "+StringUtil.Trim( StringUtil.Str( A1212FunALongit, 4, 0))+" cifras";
                  if ( A1211FunADecima == 0 )
                  {
                     AV11SDTFunTributosItem.gxTpr_Funaayuda = AV11SDTFunTributosItem.gxTpr_Funaayuda+" sin decimales";
                  }
                  else
                  {
                     AV11SDTFunTributosItem.gxTpr_Funaayuda = AV11SDTFunTributosItem.gxTpr_Funaayuda+" "+StringUtil.Trim( StringUtil.Str( A1211FunADecima, 2, 0))+" decimales";
                  }
               }
               else
               {
                  AV11SDTFunTributosItem.gxTpr_Funaayuda = "";
               }
            }
            AV11SDTFunTributosItem.gxTpr_Funamayusculas = A1219FunAMayusc;
            // The filled item object goes into the collection and a new one is created for the
            // next row. Reusing the same object would make the stored entry change along with each
            // later row.
            AV10SDTFunAtributos.Add(AV11SDTFunTributosItem, 0);
            AV11SDTFunTributosItem = new SdtSDTFunAtributos_SDTFunAtributosItem(context);
            pr_default.readNext(0);
         }
         pr_default.close(0);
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
      /// Sets up the one-element arrays that act as row buffers for cursor 0. The DataStoreProvider
      /// below registers them in the same order getResults writes buf[0] to buf[10]. executePrivate
      /// reads them back by that order, so the three lists must stay aligned.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         A1206FunATipo = "";
         A1207FunATabla = "";
         P006S2_A1207FunATabla = new string[] {""} ;
         P006S2_A1206FunATipo = new string[] {""} ;
         P006S2_A1205FunAId = new short[1] ;
         P006S2_A1214FunAObliga = new string[] {""} ;
         P006S2_A1212FunALongit = new short[1] ;
         P006S2_A1211FunADecima = new short[1] ;
         P006S2_A1216FunAValida = new string[] {""} ;
         P006S2_A1218FunAAyuda = new string[] {""} ;
         P006S2_A1219FunAMayusc = new string[] {""} ;
         P006S2_A1215FunADescri = new string[] {""} ;
         P006S2_A1217FunAClasif = new string[] {""} ;
         A1214FunAObliga = "";
         A1216FunAValida = "";
         A1218FunAAyuda = "";
         A1219FunAMayusc = "";
         A1215FunADescri = "";
         A1217FunAClasif = "";
         AV11SDTFunTributosItem = new SdtSDTFunAtributos_SDTFunAtributosItem(context);
         pr_default = new DataStoreProvider(context, new pcargafunatr__default(),
            new Object[][] {
                new Object[] {
               P006S2_A1207FunATabla, P006S2_A1206FunATipo, P006S2_A1205FunAId, P006S2_A1214FunAObliga, P006S2_A1212FunALongit, P006S2_A1211FunADecima, P006S2_A1216FunAValida, P006S2_A1218FunAAyuda, P006S2_A1219FunAMayusc, P006S2_A1215FunADescri,
               P006S2_A1217FunAClasif
               }
            }
         );
         context.Gx_err = 0;
      }

      private short A1205FunAId ;
      private short A1212FunALongit ;
      private short A1211FunADecima ;
      private string AV8FunATipo ;
      private string AV9FunATabla ;
      private string scmdbuf ;
      private string A1206FunATipo ;
      private string A1207FunATabla ;
      private string A1214FunAObliga ;
      private string A1216FunAValida ;
      private string A1218FunAAyuda ;
      private string A1219FunAMayusc ;
      private string A1215FunADescri ;
      private string A1217FunAClasif ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private GXBaseCollection<SdtSDTFunAtributos_SDTFunAtributosItem> aP2_SDTFunAtributos ;
      private IDataStoreProvider pr_default ;
      private string[] P006S2_A1207FunATabla ;
      private string[] P006S2_A1206FunATipo ;
      private short[] P006S2_A1205FunAId ;
      private string[] P006S2_A1214FunAObliga ;
      private short[] P006S2_A1212FunALongit ;
      private short[] P006S2_A1211FunADecima ;
      private string[] P006S2_A1216FunAValida ;
      private string[] P006S2_A1218FunAAyuda ;
      private string[] P006S2_A1219FunAMayusc ;
      private string[] P006S2_A1215FunADescri ;
      private string[] P006S2_A1217FunAClasif ;
      private GXBaseCollection<SdtSDTFunAtributos_SDTFunAtributosItem> AV10SDTFunAtributos ;
      private SdtSDTFunAtributos_SDTFunAtributosItem AV11SDTFunTributosItem ;
   }

   /// <summary>
   /// Supplies the cursor definition, the SQL text and the row mapping for pcargafunatr, and
   /// handles only cursor 0 itself.
   /// </summary>
   public class pcargafunatr__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Builds the SQL and a flag array for cursor 0. A non-blank filter adds its condition
      /// through AddWhere, and a blank one leaves its condition out and sets its GXv_int2 flag to
      /// 1. Flag positions follow the ParDef order in cursorDefinitions. Example: type "AN" with a
      /// blank table gives only the FunATipo condition and flags {0, 1}, while both filters blank
      /// give no condition and every FunAtrib row.
      /// </summary>
      protected Object[] conditional_P006S2( IGxContext context ,
                                             string AV8FunATipo ,
                                             string AV9FunATabla ,
                                             string A1206FunATipo ,
                                             string A1207FunATabla )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         string scmdbuf;
         short[] GXv_int2 = new short[2];
         Object[] GXv_Object3 = new Object[2];
         // WITH (NOLOCK) reads without taking shared locks, so rows from uncommitted changes can
         // appear in the result.
         scmdbuf = "SELECT [FunATabla], [FunATipo], [FunAId], [FunAObliga], [FunALongit], [FunADecima], [FunAValida], [FunAAyuda], [FunAMayusc], [FunADescri], [FunAClasif] FROM [FunAtrib] WITH (NOLOCK)";
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8FunATipo)) )
         {
            AddWhere(sWhereString, "([FunATipo] = @AV8FunATipo)");
         }
         else
         {
            GXv_int2[0] = 1;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9FunATabla)) )
         {
            AddWhere(sWhereString, "([FunATabla] = @AV9FunATabla)");
         }
         else
         {
            GXv_int2[1] = 1;
         }
         scmdbuf = scmdbuf + sWhereString;
         // This ordering decides the order in which items are added to the collection.
         scmdbuf = scmdbuf + " ORDER BY [FunAClasif], [FunADescri]";
         GXv_Object3[0] = scmdbuf;
         GXv_Object3[1] = GXv_int2;
         return GXv_Object3 ;
      }

      /// <summary>
      /// Receives the constraints given to dynParam, and the casts expect four strings in the order
      /// executePrivate passes them.
      /// </summary>
      public override Object[] getDynamicStatement( int cursor ,
                                                    IGxContext context ,
                                                    Object[] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                     return conditional_P006S2(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so it is built on the first getCursors call and then shared by every instance of
      /// this helper.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP006S2;
            // Parameter widths match the column widths read in getResults, with FunATipo at 2
            // characters and FunATabla at 1. The names match the placeholders written in
            // conditional_P006S2.
            prmP006S2 = new Object[] {
            new ParDef("@AV8FunATipo",GXType.NChar,2,0) ,
            new ParDef("@AV9FunATabla",GXType.NChar,1,0)
            };
            // The statement slot holds "scmdbuf", while the text actually run for this cursor
            // comes from getDynamicStatement. Caching is off, so each execution reads the table
            // again.
            def= new CursorDef[] {
                new CursorDef("P006S2", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,false, this,prmP006S2,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      /// <summary>
      /// Copies the current row into the buffers registered in initialize, with column positions 1
      /// to 11 following the SELECT list. Adding or reordering a column means changing the SELECT,
      /// this mapping and the buffer list together. The second number in each getString is that
      /// field's width.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                     ((string[]) buf[0])[0] = rslt.getString(1, 1);
                     ((string[]) buf[1])[0] = rslt.getString(2, 2);
                     ((short[]) buf[2])[0] = rslt.getShort(3);
                     ((string[]) buf[3])[0] = rslt.getString(4, 1);
                     ((short[]) buf[4])[0] = rslt.getShort(5);
                     ((short[]) buf[5])[0] = rslt.getShort(6);
                     ((string[]) buf[6])[0] = rslt.getString(7, 100);
                     ((string[]) buf[7])[0] = rslt.getString(8, 200);
                     ((string[]) buf[8])[0] = rslt.getString(9, 1);
                     ((string[]) buf[9])[0] = rslt.getString(10, 50);
                     ((string[]) buf[10])[0] = rslt.getString(11, 20);
                     return;
         }
      }

   }

}
