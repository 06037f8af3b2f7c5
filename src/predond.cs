/*
 * Rounds an amount to a whole multiple of a base. The amount is divided by the base, the integer
 * part of the quotient is kept and, depending on the rounding mode, moved one step away from zero,
 * and the resulting multiple is rounded to two decimals. execute passes all four values by ref,
 * with the result in the fourth. A zero base returns the amount unchanged.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
   public class predond : GXProcedure
   {
      public predond( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Nested use: shares the caller's context, so cleanup keeps its connections open.
      /// </summary>
      public predond( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref decimal aP0_importe ,
                           ref decimal aP1_base ,
                           ref short aP2_redondeo ,
                           ref decimal aP3_importeRed )
      {
         this.AV8importe = aP0_importe;
         this.AV10base = aP1_base;
         this.AV11redondeo = aP2_redondeo;
         this.AV9importeRed = aP3_importeRed;
         initialize();
         executePrivate();
         aP0_importe=this.AV8importe;
         aP1_base=this.AV10base;
         aP2_redondeo=this.AV11redondeo;
         aP3_importeRed=this.AV9importeRed;
      }

      public Decimal executeUdp( ref decimal aP0_importe ,
                                 ref decimal aP1_base ,
                                 ref short aP2_redondeo )
      {
         execute(ref aP0_importe, ref aP1_base, ref aP2_redondeo, ref aP3_importeRed);
         return AV9importeRed ;
      }

      public void executeSubmit( ref decimal aP0_importe ,
                                 ref decimal aP1_base ,
                                 ref short aP2_redondeo ,
                                 ref decimal aP3_importeRed )
      {
         predond objpredond;
         objpredond = new predond();
         objpredond.AV8importe = aP0_importe;
         objpredond.AV10base = aP1_base;
         objpredond.AV11redondeo = aP2_redondeo;
         objpredond.AV9importeRed = aP3_importeRed;
         objpredond.context.SetSubmitInitialConfig(context);
         objpredond.initialize();
         aP0_importe=objpredond.AV8importe;
         aP1_base=objpredond.AV10base;
         aP2_redondeo=objpredond.AV11redondeo;
         aP3_importeRed=objpredond.AV9importeRed;
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objpredond);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((predond)(stateInfo)).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion" ,e);
            throw ;
         }
      }

      private void executePrivate( )
      {
         if ( AV10base != Convert.ToDecimal( 0 ) )
         {
            AV14cociente = (decimal)(AV8importe/ (decimal)(AV10base));
            // The cast to long truncates toward zero (12.345 gives 12, −3.4 gives −3) and throws
            // OverflowException when the quotient is outside the long range.
            AV12entero = NumberUtil.Int( (long)(AV14cociente));
            AV13decimal = AV14cociente-AV12entero;
            // Fractions below 0.0001 count as exact, so leftovers from decimal division do not
            // push mode 9 up a step.
            if ( Math.Abs( AV13decimal) < .0001m )
            {
               AV13decimal = 0;
            }
            // Mode 5 rounds half away from zero, mode 9 moves any non-zero fraction away from
            // zero, and any other mode keeps the truncation. The step follows the amount's sign,
            // which means away from zero for a positive base. For example, 123.45 on base 10 gives
            // 120.00 in mode 5 and 130.00 in mode 9, while −17 on base 5 gives −15 and −20.
            if ( ( AV11redondeo == 5 ) && ( Math.Abs( AV13decimal) >= .5m ) || ( AV11redondeo == 9 ) && ( AV13decimal != Convert.ToDecimal( 0 ) ) )
            {
               if ( AV8importe >= Convert.ToDecimal( 0 ) )
               {
                  AV12entero = (long)(AV12entero+1);
               }
               else
               {
                  AV12entero = (long)(AV12entero-1);
               }
            }
            // The multiple is kept to cents; for example, base 0.05 × 247 gives 12.35.
            AV9importeRed = NumberUtil.Round( AV10base*AV12entero, 2);
         }
         else
         {
            AV9importeRed = AV8importe;
         }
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

      public override void initialize( )
      {
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV11redondeo ;
      private long AV12entero ;
      private decimal AV8importe ;
      private decimal AV10base ;
      private decimal AV9importeRed ;
      private decimal AV14cociente ;
      private decimal AV13decimal ;
      private decimal aP0_importe ;
      private decimal aP1_base ;
      private short aP2_redondeo ;
      private decimal aP3_importeRed ;
   }

}
