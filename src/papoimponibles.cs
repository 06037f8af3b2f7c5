/*
 * Fills three caller-supplied tables from database rows. Each table is first zeroed over rows 0–98
 * and columns 0–1. Then a single cursor is walked, and each row's classification letter picks the
 * table whose row AporId − 1 gets a flag of 1 in column 0 and the A23AporPorGra value in column 1.
 * execute copies the three array references into fields, calls initialize to build the cursor
 * buffers and provider, runs executePrivate and passes the references back. cleanup ends the run
 * and closes connections only when the instance created its own context.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
   public class papoimponibles : GXProcedure
   {
      /// <summary>
      /// Standalone use: builds a fresh context and loads the data stores, and IsMain = true makes
      /// cleanup close that context's connections.
      /// </summary>
      public papoimponibles( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Nested use inside a caller's context: IsMain = false, so cleanup leaves the shared
      /// connections open for the caller.
      /// </summary>
      public papoimponibles( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// The arrays are written in place and also returned through ref. Each must have at least 99
      /// rows of at least two elements, or the zeroing loops index outside them.
      /// </summary>
      public void execute( ref decimal[][] aP0_ImponMontep ,
                           ref decimal[][] aP1_ImponIRPF ,
                           ref decimal[][] aP2_ImponIRNR )
      {
         this.AV8ImponMontep = aP0_ImponMontep;
         this.AV9ImponIRPF = aP1_ImponIRPF;
         this.AV10ImponIRNR = aP2_ImponIRNR;
         // initialize has to run before executePrivate, because it creates the buffers the cursor
         // fills and the provider that owns the cursor.
         initialize();
         executePrivate();
         aP0_ImponMontep=this.AV8ImponMontep;
         aP1_ImponIRPF=this.AV9ImponIRPF;
         aP2_ImponIRNR=this.AV10ImponIRNR;
      }

      public decimal[][] executeUdp( ref decimal[][] aP0_ImponMontep ,
                                     ref decimal[][] aP1_ImponIRPF )
      {
         execute(ref aP0_ImponMontep, ref aP1_ImponIRPF, ref aP2_ImponIRNR);
         return AV10ImponIRNR ;
      }

      /// <summary>
      /// The work runs on a separate instance whose context is configured from this one, so the
      /// thread-pool run fills the arrays handed to that instance and shares no fields with this
      /// object.
      /// </summary>
      public void executeSubmit( ref decimal[][] aP0_ImponMontep ,
                                 ref decimal[][] aP1_ImponIRPF ,
                                 ref decimal[][] aP2_ImponIRNR )
      {
         papoimponibles objpapoimponibles;
         objpapoimponibles = new papoimponibles();
         objpapoimponibles.AV8ImponMontep = aP0_ImponMontep;
         objpapoimponibles.AV9ImponIRPF = aP1_ImponIRPF;
         objpapoimponibles.AV10ImponIRNR = aP2_ImponIRNR;
         objpapoimponibles.context.SetSubmitInitialConfig(context);
         objpapoimponibles.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objpapoimponibles);
         aP0_ImponMontep=this.AV8ImponMontep;
         aP1_ImponIRPF=this.AV9ImponIRPF;
         aP2_ImponIRNR=this.AV10ImponIRNR;
      }

      /// <summary>
      /// Runs on a thread-pool thread. Any exception is written to the event log and then rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((papoimponibles)(stateInfo)).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion" ,e);
            throw ;
         }
      }

      private void executePrivate( )
      {
         // Every table is cleared before the cursor runs, so a row the cursor never touches reads
         // flag 0 and value 0 afterwards.
         GX_I = 1;
         while ( GX_I <= 99 )
         {
            GX_J = 1;
            while ( GX_J <= 2 )
            {
               AV9ImponIRPF[GX_I-1][GX_J-1] = 0;
               GX_J = (int)(GX_J+1);
            }
            GX_I = (int)(GX_I+1);
         }
         GX_I = 1;
         while ( GX_I <= 99 )
         {
            GX_J = 1;
            while ( GX_J <= 2 )
            {
               AV8ImponMontep[GX_I-1][GX_J-1] = 0;
               GX_J = (int)(GX_J+1);
            }
            GX_I = (int)(GX_I+1);
         }
         GX_I = 1;
         while ( GX_I <= 99 )
         {
            GX_J = 1;
            while ( GX_J <= 2 )
            {
               AV10ImponIRNR[GX_I-1][GX_J-1] = 0;
               GX_J = (int)(GX_J+1);
            }
            GX_I = (int)(GX_I+1);
         }
         /* Using cursor P00152 */
         pr_default.execute(0);
         // Rows are read until the cursor status is 101. Each fetch overwrites the one-element
         // P00152 buffers, which are copied into the A fields below.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A21AporConId = P00152_A21AporConId[0];
            A19AporId = P00152_A19AporId[0];
            A23AporPorGra = P00152_A23AporPorGra[0];
            n23AporPorGra = P00152_n23AporPorGra[0];
            A1118ApoConClas = P00152_A1118ApoConClas[0];
            n1118ApoConClas = P00152_n1118ApoConClas[0];
            A1118ApoConClas = P00152_A1118ApoConClas[0];
            n1118ApoConClas = P00152_n1118ApoConClas[0];
            if ( StringUtil.StrCmp(A1118ApoConClas, "M") == 0 || StringUtil.StrCmp(A1118ApoConClas, "N") == 0 )
            {
               AV8ImponMontep[A19AporId-1][0] = 1;
               AV8ImponMontep[A19AporId-1][1] = A23AporPorGra;
            }
            else if ( StringUtil.StrCmp(A1118ApoConClas, "I") == 0 )
            {
               AV9ImponIRPF[A19AporId-1][0] = 1;
               AV9ImponIRPF[A19AporId-1][1] = A23AporPorGra;
            }
            else if ( StringUtil.StrCmp(A1118ApoConClas, "K") == 0 )
            {
               AV10ImponIRNR[A19AporId-1][0] = 1;
               AV10ImponIRNR[A19AporId-1][1] = A23AporPorGra;
            }
            pr_default.readNext(0);
         }
         // The cursor is closed before cleanup, which ends the procedure.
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
      /// Each P00152 buffer has one element because the provider places one row at a time into it.
      /// The order of the buffers in the object array is the order in which the provider receives
      /// them.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         P00152_A28ConId = new short[1] ;
         P00152_A21AporConId = new short[1] ;
         P00152_A19AporId = new short[1] ;
         P00152_A23AporPorGra = new decimal[1] ;
         P00152_n23AporPorGra = new bool[] {false} ;
         P00152_A1118ApoConClas = new string[] {""} ;
         P00152_n1118ApoConClas = new bool[] {false} ;
         A1118ApoConClas = "";
         pr_default = new DataStoreProvider(context, new papoimponibles__default(),
            new Object[][] {
                new Object[] {
               P00152_A28ConId, P00152_A21AporConId, P00152_A19AporId, P00152_A23AporPorGra, P00152_n23AporPorGra, P00152_A1118ApoConClas, P00152_n1118ApoConClas
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short A21AporConId ;
      private short A19AporId ;
      private int GX_I ;
      private int GX_J ;
      private decimal[][] AV8ImponMontep ;
      private decimal[][] AV9ImponIRPF ;
      private decimal[][] AV10ImponIRNR ;
      private decimal A23AporPorGra ;
      private string scmdbuf ;
      private string A1118ApoConClas ;
      private bool n23AporPorGra ;
      private bool n1118ApoConClas ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private decimal[][] aP0_ImponMontep ;
      private decimal[][] aP1_ImponIRPF ;
      private decimal[][] aP2_ImponIRNR ;
      private IDataStoreProvider pr_default ;
      private short[] P00152_A28ConId ;
      private short[] P00152_A21AporConId ;
      private short[] P00152_A19AporId ;
      private decimal[] P00152_A23AporPorGra ;
      private bool[] P00152_n23AporPorGra ;
      private string[] P00152_A1118ApoConClas ;
      private bool[] P00152_n1118ApoConClas ;
   }

}
