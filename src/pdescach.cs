/*
 * Reads the description of one AcumHL row of type 'H' by its AcuId and returns it. When the row's
 * AcuPeriodo is "C", the description is tagged " (anterior)" or " (corriente)". execute copies the
 * three ref arguments into fields, and initialize builds the one-element result buffers and a
 * DataStoreProvider bound to pdescach__default. executePrivate then opens cursor 0, copies the
 * first row's columns out of the buffers and closes the cursor. pdescach__default supplies the SQL
 * and writes each result column into the buffers by position, so both sides must agree on that
 * order.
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
   public class pdescach : GXProcedure
   {
      public pdescach( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context) ;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("GenteagCarmine");
      }

      public pdescach( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( ref short aP0_AcuId ,
                           ref string aP1_EsAnterior ,
                           ref string aP2_AcuDesc )
      {
         this.AV8AcuId = aP0_AcuId;
         this.AV10EsAnterior = aP1_EsAnterior;
         this.AV9AcuDesc = aP2_AcuDesc;
         initialize();
         executePrivate();
         aP0_AcuId=this.AV8AcuId;
         aP1_EsAnterior=this.AV10EsAnterior;
         aP2_AcuDesc=this.AV9AcuDesc;
      }

      /// <summary>
      /// Returns the description. AcuId and EsAnterior stay ref parameters, though executePrivate
      /// never changes them.
      /// </summary>
      public string executeUdp( ref short aP0_AcuId ,
                                ref string aP1_EsAnterior )
      {
         execute(ref aP0_AcuId, ref aP1_EsAnterior, ref aP2_AcuDesc);
         return AV9AcuDesc ;
      }

      public void executeSubmit( ref short aP0_AcuId ,
                                 ref string aP1_EsAnterior ,
                                 ref string aP2_AcuDesc )
      {
         pdescach objpdescach;
         objpdescach = new pdescach();
         objpdescach.AV8AcuId = aP0_AcuId;
         objpdescach.AV10EsAnterior = aP1_EsAnterior;
         objpdescach.AV9AcuDesc = aP2_AcuDesc;
         objpdescach.context.SetSubmitInitialConfig(context);
         objpdescach.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objpdescach);
         aP0_AcuId=this.AV8AcuId;
         aP1_EsAnterior=this.AV10EsAnterior;
         aP2_AcuDesc=this.AV9AcuDesc;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((pdescach)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         // Cleared first, so when no row matches, the cursor reports status 101 at once and an
         // empty description is returned.
         AV9AcuDesc = "";
         /* Using cursor P009H2 */
         pr_default.execute(0, new Object[] {AV8AcuId});
         // Status 101 ends the loop. The unconditional break below means at most one row is read,
         // which is why there is no readNext call.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1AcuTipo = P009H2_A1AcuTipo[0] ;
            A2AcuId = P009H2_A2AcuId[0] ;
            A3AcuDesc = P009H2_A3AcuDesc[0] ;
            n3AcuDesc = P009H2_n3AcuDesc[0] ;
            A5AcuPeriodo = P009H2_A5AcuPeriodo[0] ;
            n5AcuPeriodo = P009H2_n5AcuPeriodo[0] ;
            AV9AcuDesc = A3AcuDesc ;
            // Example: description "X" with AcuPeriodo "C" and EsAnterior "S" returns "X
            // (anterior)". Any other EsAnterior returns "X (corriente)", and any other period
            // returns "X" unchanged.
            if ( StringUtil.StrCmp(A5AcuPeriodo, "C") == 0 )
            {
               if ( StringUtil.StrCmp(AV10EsAnterior, "S") == 0 )
               {
                  AV9AcuDesc += " (anterior)";
               }
               else
               {
                  AV9AcuDesc += " (corriente)";
               }
            }
            /* Exiting from a For First loop. */
            if (true) break;
         }
         // Releases cursor 0, which was opened with AV8AcuId as its only parameter, before cleanup
         // runs.
         pr_default.close(0);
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
         scmdbuf = "";
         P009H2_A1AcuTipo = new string[] {""} ;
         P009H2_A2AcuId = new short[1] ;
         P009H2_A3AcuDesc = new string[] {""} ;
         P009H2_n3AcuDesc = new bool[] {false} ;
         P009H2_A5AcuPeriodo = new string[] {""} ;
         P009H2_n5AcuPeriodo = new bool[] {false} ;
         A1AcuTipo = "";
         A3AcuDesc = "";
         A5AcuPeriodo = "";
         // The buffer order here must match the buf indexes written in
         // pdescach__default.getResults: 0 AcuTipo, 1 AcuId, 2 AcuDesc, 3 its null flag, 4
         // AcuPeriodo, 5 its null flag.
         pr_default = new DataStoreProvider(context, new pdescach__default(),
            new Object[][] {
                new Object[] {
               P009H2_A1AcuTipo, P009H2_A2AcuId, P009H2_A3AcuDesc, P009H2_n3AcuDesc, P009H2_A5AcuPeriodo, P009H2_n5AcuPeriodo
               }
            }
         );
         context.Gx_err = 0;
      }

      private short AV8AcuId ;
      private short A2AcuId ;
      private string AV10EsAnterior ;
      private string AV9AcuDesc ;
      private string scmdbuf ;
      private string A1AcuTipo ;
      private string A3AcuDesc ;
      private string A5AcuPeriodo ;
      private bool n3AcuDesc ;
      private bool n5AcuPeriodo ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private short aP0_AcuId ;
      private string aP1_EsAnterior ;
      private string aP2_AcuDesc ;
      private IDataStoreProvider pr_default ;
      private string[] P009H2_A1AcuTipo ;
      private short[] P009H2_A2AcuId ;
      private string[] P009H2_A3AcuDesc ;
      private bool[] P009H2_n3AcuDesc ;
      private string[] P009H2_A5AcuPeriodo ;
      private bool[] P009H2_n5AcuPeriodo ;
   }

   /// <summary>
   /// Supplies the cursor definition and the row mapping for pdescach. The def array is static, so
   /// once built it is shared by every instance.
   /// </summary>
   public class pdescach__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // The definition is built on the first call and reused on later calls.
         if ( def == null )
         {
            Object[] prmP009H2;
            prmP009H2 = new Object[] {
            new ParDef("@AV8AcuId",GXType.Int16,2,0)
            };
            // Filters on AcuTipo 'H' and the Int16 parameter @AV8AcuId, and reads with NOLOCK. It
            // selects AcuTipo, AcuId, AcuDesc and AcuPeriodo in that column order, which
            // getResults relies on.
            def= new CursorDef[] {
                new CursorDef("P009H2", "SELECT [AcuTipo], [AcuId], [AcuDesc], [AcuPeriodo] FROM [AcumHL] WITH (NOLOCK) WHERE [AcuTipo] = 'H' and [AcuId] = @AV8AcuId ORDER BY [AcuTipo], [AcuId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009H2,1, GxCacheFrequency.OFF ,false,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Columns are read by position 1 to 4, with sizes 1, 28 and 1 passed to getString.
               // wasNull is checked right after each nullable column is read.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((string[]) buf[2])[0] = rslt.getString(3, 28);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((string[]) buf[4])[0] = rslt.getString(4, 1);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
                  return;
         }
      }

   }

}
