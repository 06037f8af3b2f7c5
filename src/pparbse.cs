/*
 * Fills two caller arrays with insurance data when the mode is "L": eight CfBSE codes from the
 * Configur table and eight TASABSE rates from Parametr. execute copies the references of both
 * arrays into fields, runs executePrivate and hands the same references back, so the arrays are
 * filled in place. The first cursor walks every Configur row and the second is opened once per
 * index 1 to 8. Any other mode leaves both arrays untouched. The cursor SQL and the column mapping
 * come from pparbse__default.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Programs;
namespace GeneXus.Programs {
   public class pparbse : GXProcedure
   {
      public pparbse( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context) ;
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("GenteagCarmine");
      }

      public pparbse( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Both arrays must have at least eight elements when the mode is "L", because slots 0 to 7
      /// are written without any length check.
      /// </summary>
      public void execute( string aP0_Modo ,
                           ref int[] aP1_VecCarpBSE ,
                           ref decimal[] aP2_VecPorcBSE )
      {
         this.AV8Modo = aP0_Modo;
         this.AV9VecCarpBSE = aP1_VecCarpBSE;
         this.AV10VecPorcBSE = aP2_VecPorcBSE;
         initialize();
         executePrivate();
         aP1_VecCarpBSE=this.AV9VecCarpBSE;
         aP2_VecPorcBSE=this.AV10VecPorcBSE;
      }

      public void executeSubmit( string aP0_Modo ,
                                 ref int[] aP1_VecCarpBSE ,
                                 ref decimal[] aP2_VecPorcBSE )
      {
         pparbse objpparbse;
         objpparbse = new pparbse();
         objpparbse.AV8Modo = aP0_Modo;
         objpparbse.AV9VecCarpBSE = aP1_VecCarpBSE;
         objpparbse.AV10VecPorcBSE = aP2_VecPorcBSE;
         objpparbse.context.SetSubmitInitialConfig(context);
         objpparbse.initialize();
         // The queued instance holds the same array references, so the worker fills the caller's
         // arrays in place, while the values copied back here are this instance's fields.
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objpparbse);
         aP1_VecCarpBSE=this.AV9VecCarpBSE;
         aP2_VecPorcBSE=this.AV10VecPorcBSE;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((pparbse)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         // StrCmp compares the mode with "L" exactly; an empty or lowercase mode skips both
         // queries.
         if ( StringUtil.StrCmp(AV8Modo, "L") == 0 )
         {
            /* Using cursor P00942 */
            pr_default.execute(0);
            // Every Configur row is visited in CfId order, and each one overwrites the same eight
            // slots, so the row with the highest CfId decides the final codes.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A347CfId = P00942_A347CfId[0] ;
               A215CfBSE1 = P00942_A215CfBSE1[0] ;
               // The null flags are read for each column but are not used; the code value is
               // stored even when its column was null.
               n215CfBSE1 = P00942_n215CfBSE1[0] ;
               A364CfBSE2 = P00942_A364CfBSE2[0] ;
               n364CfBSE2 = P00942_n364CfBSE2[0] ;
               A365CfBSE3 = P00942_A365CfBSE3[0] ;
               n365CfBSE3 = P00942_n365CfBSE3[0] ;
               A366CfBSE4 = P00942_A366CfBSE4[0] ;
               n366CfBSE4 = P00942_n366CfBSE4[0] ;
               A367CfBSE5 = P00942_A367CfBSE5[0] ;
               n367CfBSE5 = P00942_n367CfBSE5[0] ;
               A368CfBSE6 = P00942_A368CfBSE6[0] ;
               n368CfBSE6 = P00942_n368CfBSE6[0] ;
               A369CfBSE7 = P00942_A369CfBSE7[0] ;
               n369CfBSE7 = P00942_n369CfBSE7[0] ;
               A370CfBSE8 = P00942_A370CfBSE8[0] ;
               n370CfBSE8 = P00942_n370CfBSE8[0] ;
               // Code k goes to slot k-1; for example, CfBSE3 lands in AV9VecCarpBSE[2].
               AV9VecCarpBSE[1-1] = A215CfBSE1;
               AV9VecCarpBSE[2-1] = A364CfBSE2;
               AV9VecCarpBSE[3-1] = A365CfBSE3;
               AV9VecCarpBSE[4-1] = A366CfBSE4;
               AV9VecCarpBSE[5-1] = A367CfBSE5;
               AV9VecCarpBSE[6-1] = A368CfBSE6;
               AV9VecCarpBSE[7-1] = A369CfBSE7;
               AV9VecCarpBSE[8-1] = A370CfBSE8;
               pr_default.readNext(0);
            }
            pr_default.close(0);
            // The rate lookup is independent of the Configur loop and runs once for each index
            // from 1 to 8.
            AV11i = 1;
            while ( AV11i <= 8 )
            {
               /* Using cursor P00943 */
               pr_default.execute(1, new Object[] {AV11i});
               while ( (pr_default.getStatus(1) != 101) )
               {
                  A309ParTabla = P00943_A309ParTabla[0] ;
                  A310ParParamet = P00943_A310ParParamet[0] ;
                  A311ParIndice = P00943_A311ParIndice[0] ;
                  A15ParValorNu = P00943_A15ParValorNu[0] ;
                  // Only the first row is taken; if no Parametr row exists for index i, slot i-1
                  // keeps whatever value the caller put there.
                  AV10VecPorcBSE[AV11i-1] = A15ParValorNu;
                  /* Exiting from a For First loop. */
                  if (true) break;
               }
               // Cursor 1 is closed after each index so it can be executed again with the next
               // parameter.
               pr_default.close(1);
               AV11i = (short)(AV11i+1);
            }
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

      /// <summary>
      /// Buffer order in each inner array must match the slot indexes in
      /// pparbse__default.getResults: 17 slots for cursor 0 and 4 for cursor 1.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         P00942_A347CfId = new short[1] ;
         P00942_A215CfBSE1 = new int[1] ;
         P00942_n215CfBSE1 = new bool[] {false} ;
         P00942_A364CfBSE2 = new int[1] ;
         P00942_n364CfBSE2 = new bool[] {false} ;
         P00942_A365CfBSE3 = new int[1] ;
         P00942_n365CfBSE3 = new bool[] {false} ;
         P00942_A366CfBSE4 = new int[1] ;
         P00942_n366CfBSE4 = new bool[] {false} ;
         P00942_A367CfBSE5 = new int[1] ;
         P00942_n367CfBSE5 = new bool[] {false} ;
         P00942_A368CfBSE6 = new int[1] ;
         P00942_n368CfBSE6 = new bool[] {false} ;
         P00942_A369CfBSE7 = new int[1] ;
         P00942_n369CfBSE7 = new bool[] {false} ;
         P00942_A370CfBSE8 = new int[1] ;
         P00942_n370CfBSE8 = new bool[] {false} ;
         P00943_A309ParTabla = new string[] {""} ;
         P00943_A310ParParamet = new string[] {""} ;
         P00943_A311ParIndice = new short[1] ;
         P00943_A15ParValorNu = new decimal[1] ;
         A309ParTabla = "";
         A310ParParamet = "";
         pr_default = new DataStoreProvider(context, new pparbse__default(),
            new Object[][] {
                new Object[] {
               P00942_A347CfId, P00942_A215CfBSE1, P00942_n215CfBSE1, P00942_A364CfBSE2, P00942_n364CfBSE2, P00942_A365CfBSE3, P00942_n365CfBSE3, P00942_A366CfBSE4, P00942_n366CfBSE4, P00942_A367CfBSE5,
               P00942_n367CfBSE5, P00942_A368CfBSE6, P00942_n368CfBSE6, P00942_A369CfBSE7, P00942_n369CfBSE7, P00942_A370CfBSE8, P00942_n370CfBSE8
               }
               , new Object[] {
               P00943_A309ParTabla, P00943_A310ParParamet, P00943_A311ParIndice, P00943_A15ParValorNu
               }
            }
         );
         context.Gx_err = 0;
      }

      private short A347CfId ;
      private short AV11i ;
      private short A311ParIndice ;
      private int A215CfBSE1 ;
      private int A364CfBSE2 ;
      private int A365CfBSE3 ;
      private int A366CfBSE4 ;
      private int A367CfBSE5 ;
      private int A368CfBSE6 ;
      private int A369CfBSE7 ;
      private int A370CfBSE8 ;
      private int[] AV9VecCarpBSE ;
      private decimal A15ParValorNu ;
      private decimal[] AV10VecPorcBSE ;
      private string AV8Modo ;
      private string scmdbuf ;
      private string A309ParTabla ;
      private string A310ParParamet ;
      private bool n215CfBSE1 ;
      private bool n364CfBSE2 ;
      private bool n365CfBSE3 ;
      private bool n366CfBSE4 ;
      private bool n367CfBSE5 ;
      private bool n368CfBSE6 ;
      private bool n369CfBSE7 ;
      private bool n370CfBSE8 ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private short[] P00942_A347CfId ;
      private int[] P00942_A215CfBSE1 ;
      private bool[] P00942_n215CfBSE1 ;
      private int[] P00942_A364CfBSE2 ;
      private bool[] P00942_n364CfBSE2 ;
      private int[] P00942_A365CfBSE3 ;
      private bool[] P00942_n365CfBSE3 ;
      private int[] P00942_A366CfBSE4 ;
      private bool[] P00942_n366CfBSE4 ;
      private int[] P00942_A367CfBSE5 ;
      private bool[] P00942_n367CfBSE5 ;
      private int[] P00942_A368CfBSE6 ;
      private bool[] P00942_n368CfBSE6 ;
      private int[] P00942_A369CfBSE7 ;
      private bool[] P00942_n369CfBSE7 ;
      private int[] P00942_A370CfBSE8 ;
      private bool[] P00942_n370CfBSE8 ;
      private string[] P00943_A309ParTabla ;
      private string[] P00943_A310ParParamet ;
      private short[] P00943_A311ParIndice ;
      private decimal[] P00943_A15ParValorNu ;
   }

}
