/*
 * Reports whether a given calendar id and date appear in the CalFer1 table, returning 1 when a
 * matching row exists and 0 otherwise. execute stores the two keys in fields, and initialize wires
 * one-element buffers to a DataStoreProvider that uses pesferiado__default. executePrivate opens
 * the parameterized cursor and stops after the first row. executeUdp returns the flag directly,
 * while executeSubmit runs a new instance on the thread pool and does not wait for it.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
   public class pesferiado : GXProcedure
   {
      public override void initialize( )
      {
         scmdbuf = "" ;
         // The buffers start as empty strings and DateTime.MinValue, and getResults overwrites
         // them on each fetch.
         P002Y2_A100CalFerId = new string[] {""} ;
         P002Y2_A103CalFerFch = new DateTime[] {DateTime.MinValue} ;
         P002Y2_A104CalFchDesc = new string[] {""} ;
         A104CalFchDesc = "" ;
         pr_default = new DataStoreProvider(context, new pesferiado__default(),
            new Object[][] {
                new Object[] {
               P002Y2_A100CalFerId, P002Y2_A103CalFerFch, P002Y2_A104CalFchDesc
               }
            }
         );
         context.Gx_err = 0;
         return  ;
      }

      public pesferiado( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pesferiado( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( string aP0_CalFerId ,
                           DateTime aP1_CalFerFch ,
                           out short aP2_EsFeriado )
      {
         // The key inputs go straight into the fields that executePrivate passes as cursor
         // parameters.
         this.A100CalFerId = aP0_CalFerId;
         this.A103CalFerFch = aP1_CalFerFch;
         this.AV8EsFeriado = 0 ;
         initialize();
         executePrivate();
         aP2_EsFeriado=this.AV8EsFeriado;
      }

      public short executeUdp( string aP0_CalFerId ,
                               DateTime aP1_CalFerFch )
      {
         // The out argument is the private aP2_EsFeriado field, and the value is then read from
         // AV8EsFeriado.
         this.execute(aP0_CalFerId, aP1_CalFerFch, out aP2_EsFeriado);
         return AV8EsFeriado ;
      }

      public void executeSubmit( string aP0_CalFerId ,
                                 DateTime aP1_CalFerFch ,
                                 out short aP2_EsFeriado )
      {
         pesferiado objpesferiado;
         objpesferiado = new pesferiado();
         objpesferiado.A100CalFerId = aP0_CalFerId;
         objpesferiado.A103CalFerFch = aP1_CalFerFch;
         objpesferiado.AV8EsFeriado = 0 ;
         objpesferiado.context.SetSubmitInitialConfig(context);
         objpesferiado.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),(Object)(objpesferiado));
         aP2_EsFeriado=this.AV8EsFeriado;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((pesferiado)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Reset to 0 so the result is 0 when the cursor returns no row.
         AV8EsFeriado = 0 ;
         /* Using cursor P002Y2 */
         pr_default.execute(0, new Object[] {A100CalFerId, A103CalFerFch});
         while ( (pr_default.getStatus(0) != 101) )
         {
            // The description is read but does not affect the result; only the presence of a row
            // sets the flag.
            A104CalFchDesc = P002Y2_A104CalFchDesc[0];
            // The loop breaks after the first row, so duplicate rows still give 1 and at most one
            // row is read.
            AV8EsFeriado = 1 ;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         // The cursor is closed whether or not a row was found.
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

      private short AV8EsFeriado ;
      private string A100CalFerId ;
      private string scmdbuf ;
      private string A104CalFchDesc ;
      private DateTime A103CalFerFch ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P002Y2_A100CalFerId ;
      private DateTime[] P002Y2_A103CalFerFch ;
      private string[] P002Y2_A104CalFchDesc ;
      private short aP2_EsFeriado ;
   }

   public class pesferiado__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP002Y2;
            // The parameter order must match the Object[] passed to execute in executePrivate:
            // first the id as a one-character Char, then the date.
            prmP002Y2 = new Object[] {
            new ParDef("@CalFerId",GXType.Char,1,0) ,
            new ParDef("@CalFerFch",GXType.Date,8,0)
            } ;
            // Matches both key columns exactly; the fetch size of 1 fits a read of a single row.
            def= new CursorDef[] {
                new CursorDef("P002Y2", "SELECT [CalFerId], [CalFerFch], [CalFchDesc] FROM [CalFer1] WITH (NOLOCK) WHERE [CalFerId] = @CalFerId and [CalFerFch] = @CalFerFch ORDER BY [CalFerId], [CalFerFch] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002Y2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Columns map to buffers in order: a one-character id, the date, and a description
               // read with a width of 30.
               case 0 :
                     ((string[]) buf[0])[0] = rslt.getString(1, 1);
                     ((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
                     ((string[]) buf[2])[0] = rslt.getString(3, 30);
                     return;
         }
      }

   }

}
