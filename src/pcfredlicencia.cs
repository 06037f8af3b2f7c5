/*
 * Reads the CfRedLicen value from the Configur table and returns it through a single ref argument,
 * or as the executeUdp return value. initialize builds one-element buffers and registers them with
 * a DataStoreProvider bound to pcfredlicencia__default, whose getResults fills them on each fetch.
 * executePrivate then copies the buffers into fields row by row. The constructors look up three
 * named data stores on the context before any cursor runs.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
   public class pcfredlicencia : GXProcedure
   {
      public override void initialize( )
      {
         scmdbuf = "" ;
         // Each buffer holds one element because the cursor writes one row at a time into index 0.
         // The order here must match the buffer indexes used in getResults.
         P009E2_A351CfRedLicen = new decimal[1] ;
         P009E2_n351CfRedLicen = new bool[] {false} ;
         P009E2_A347CfId = new short[1] ;
         pr_default = new DataStoreProvider(context, new pcfredlicencia__default(),
            new Object[][] {
                new Object[] {
               P009E2_A351CfRedLicen, P009E2_n351CfRedLicen, P009E2_A347CfId
               }
            }
         );
         context.Gx_err = 0;
         return  ;
      }

      public pcfredlicencia( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pcfredlicencia( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( ref decimal aP0_CfRedLicen )
      {
         this.AV8CfRedLicen = aP0_CfRedLicen;
         initialize();
         executePrivate();
         aP0_CfRedLicen=this.AV8CfRedLicen;
      }

      public decimal executeUdp( )
      {
         // The private aP0_CfRedLicen field seeds the input, so executeUdp starts from that
         // field's current value, which is returned if Configur has no rows.
         this.execute(ref aP0_CfRedLicen);
         return AV8CfRedLicen ;
      }

      public void executeSubmit( ref decimal aP0_CfRedLicen )
      {
         pcfredlicencia objpcfredlicencia;
         objpcfredlicencia = new pcfredlicencia();
         objpcfredlicencia.AV8CfRedLicen = aP0_CfRedLicen;
         objpcfredlicencia.context.SetSubmitInitialConfig(context);
         objpcfredlicencia.initialize();
         // The query runs on a separate instance queued to the thread pool, and this call returns
         // without waiting for it.
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),(Object)(objpcfredlicencia));
         aP0_CfRedLicen=this.AV8CfRedLicen;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((pcfredlicencia)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* Using cursor P009E2 */
         pr_default.execute(0);
         // Status 101 marks the end of the cursor. Rows come ordered by CfId, so after the loop
         // AV8CfRedLicen holds the value from the row with the highest CfId. If the table is
         // empty, the loop never runs and the incoming value is returned unchanged.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A351CfRedLicen = P009E2_A351CfRedLicen[0] ;
            n351CfRedLicen = P009E2_n351CfRedLicen[0] ;
            A347CfId = P009E2_A347CfId[0] ;
            // This is overwritten on each pass, so only the last row's value survives.
            AV8CfRedLicen = A351CfRedLicen ;
            pr_default.readNext(0);
         }
         // Cursor 0 is closed before cleanup however many rows were read.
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

      private short A347CfId ;
      private decimal AV8CfRedLicen ;
      private decimal A351CfRedLicen ;
      private string scmdbuf ;
      private bool n351CfRedLicen ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private decimal aP0_CfRedLicen ;
      private IDataStoreProvider pr_default ;
      private decimal[] P009E2_A351CfRedLicen ;
      private bool[] P009E2_n351CfRedLicen ;
      private short[] P009E2_A347CfId ;
   }

   public class pcfredlicencia__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[]{
          new ForEachCursor(def[0])
         };
      }

      private static CursorDef[] def;

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP009E2;
            prmP009E2 = new Object[] {
            } ;
            // Reads every Configur row without a filter, using the NOLOCK hint and a fetch size of
            // 100.
            def= new CursorDef[] {
                new CursorDef("P009E2", "SELECT [CfRedLicen], [CfId] FROM [Configur] WITH (NOLOCK) ORDER BY [CfId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009E2,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Buffer 0 receives the decimal, buffer 1 its null flag and buffer 2 the CfId.
               case 0 :
                     ((decimal[]) buf[0])[0] = rslt.getDecimal(1);
                     ((bool[]) buf[1])[0] = rslt.wasNull(1);
                     ((short[]) buf[2])[0] = rslt.getShort(2);
                     return;
         }
      }

   }

}
