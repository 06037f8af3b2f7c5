/*
 * Converts two pairs of times, Ing1/Sal1 and Ing2/Sal2, in one of two directions chosen by
 * Funcion, then adjusts them around the value 24. With "D", each value goes through pcantdecimal
 * with factor 0.60, and the outputs are moved forward by 24 wherever a later value would fall at
 * or before an earlier one. With "M", each value goes through pcantfraccion with 0.60, and the
 * outputs are folded back toward the range 0 to 24. Any other Funcion leaves the four values as
 * given. All four are ref parameters, so the results replace the caller's inputs.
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
   public class pcnvhrdecmin : GXProcedure
   {
      public pcnvhrdecmin( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context) ;
         IsMain = true;
         context.SetDefaultTheme("GenteagCarmine");
      }

      public pcnvhrdecmin( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Funcion ,
                           ref decimal aP1_Ing1 ,
                           ref decimal aP2_Sal1 ,
                           ref decimal aP3_Ing2 ,
                           ref decimal aP4_Sal2 )
      {
         this.AV12Funcion = aP0_Funcion;
         this.AV8Ing1 = aP1_Ing1;
         this.AV9Sal1 = aP2_Sal1;
         this.AV10Ing2 = aP3_Ing2;
         this.AV11Sal2 = aP4_Sal2;
         initialize();
         executePrivate();
         aP1_Ing1=this.AV8Ing1;
         aP2_Sal1=this.AV9Sal1;
         aP3_Ing2=this.AV10Ing2;
         aP4_Sal2=this.AV11Sal2;
      }

      /// <summary>
      /// Returns the adjusted Sal2, while Ing1, Sal1 and Ing2 come back through their ref
      /// parameters. The fourth value is read from and written back to the field aP4_Sal2.
      /// </summary>
      public decimal executeUdp( string aP0_Funcion ,
                                 ref decimal aP1_Ing1 ,
                                 ref decimal aP2_Sal1 ,
                                 ref decimal aP3_Ing2 )
      {
         execute(aP0_Funcion, ref aP1_Ing1, ref aP2_Sal1, ref aP3_Ing2, ref aP4_Sal2);
         return AV11Sal2 ;
      }

      public void executeSubmit( string aP0_Funcion ,
                                 ref decimal aP1_Ing1 ,
                                 ref decimal aP2_Sal1 ,
                                 ref decimal aP3_Ing2 ,
                                 ref decimal aP4_Sal2 )
      {
         pcnvhrdecmin objpcnvhrdecmin;
         objpcnvhrdecmin = new pcnvhrdecmin();
         objpcnvhrdecmin.AV12Funcion = aP0_Funcion;
         objpcnvhrdecmin.AV8Ing1 = aP1_Ing1;
         objpcnvhrdecmin.AV9Sal1 = aP2_Sal1;
         objpcnvhrdecmin.AV10Ing2 = aP3_Ing2;
         objpcnvhrdecmin.AV11Sal2 = aP4_Sal2;
         objpcnvhrdecmin.context.SetSubmitInitialConfig(context);
         objpcnvhrdecmin.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objpcnvhrdecmin);
         aP1_Ing1=this.AV8Ing1;
         aP2_Sal1=this.AV9Sal1;
         aP3_Ing2=this.AV10Ing2;
         aP4_Sal2=this.AV11Sal2;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((pcnvhrdecmin)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         if ( StringUtil.StrCmp(AV12Funcion, "D") == 0 )
         {
            // This pattern repeats for each of the four values. The third ref argument receives
            // the result, and the variable is then overwritten with it, so any change the callee
            // makes to the first argument is discarded.
            GXt_decimal1 = AV8Ing1;
            GXt_decimal2 = (decimal)(0.60m);
            new pcantdecimal(context ).execute( ref  AV8Ing1, ref  GXt_decimal2, ref  GXt_decimal1) ;
            AV8Ing1 = GXt_decimal1;
            GXt_decimal2 = AV9Sal1;
            GXt_decimal1 = (decimal)(0.60m);
            new pcantdecimal(context ).execute( ref  AV9Sal1, ref  GXt_decimal1, ref  GXt_decimal2) ;
            AV9Sal1 = GXt_decimal2;
            GXt_decimal2 = AV10Ing2;
            GXt_decimal1 = (decimal)(0.60m);
            new pcantdecimal(context ).execute( ref  AV10Ing2, ref  GXt_decimal1, ref  GXt_decimal2) ;
            AV10Ing2 = GXt_decimal2;
            GXt_decimal2 = AV11Sal2;
            GXt_decimal1 = (decimal)(0.60m);
            new pcantdecimal(context ).execute( ref  AV11Sal2, ref  GXt_decimal1, ref  GXt_decimal2) ;
            AV11Sal2 = GXt_decimal2;
            // A converted entry of exactly 24 becomes 0 before the comparisons below; exit values
            // are not changed this way.
            if ( AV8Ing1 == Convert.ToDecimal( 24 ) )
            {
               AV8Ing1 = 0;
            }
            if ( AV10Ing2 == Convert.ToDecimal( 24 ) )
            {
               AV10Ing2 = 0;
            }
            // When all four values are 0, nothing is shifted, so an empty pair of pairs stays all
            // zeros.
            if ( ( AV8Ing1 != Convert.ToDecimal( 0 )) || ( AV9Sal1 != Convert.ToDecimal( 0 )) || ( AV10Ing2 != Convert.ToDecimal( 0 )) || ( AV11Sal2 != Convert.ToDecimal( 0 )) )
            {
               // Worked example: converted values Ing1 22, Sal1 6, Ing2 8, Sal2 14 give Sal1 30 (6
               // <= 22), then Ing2 32 (8 < 30), then Sal2 38 (14 <= 32). A Sal1 of 0 is never
               // shifted.
               if ( ( AV9Sal1 <= AV8Ing1 ) && ( AV9Sal1 != Convert.ToDecimal( 0 )) )
               {
                  AV9Sal1 = (decimal)(AV9Sal1+24);
               }
               // The second pair is adjusted only when both of its values are nonzero; a
               // half-filled second pair is left as converted.
               if ( ( AV10Ing2 != Convert.ToDecimal( 0 )) && ( AV11Sal2 != Convert.ToDecimal( 0 )) )
               {
                  if ( AV10Ing2 < AV9Sal1 )
                  {
                     AV10Ing2 = (decimal)(AV10Ing2+24);
                  }
                  if ( AV11Sal2 <= AV10Ing2 )
                  {
                     AV11Sal2 = (decimal)(AV11Sal2+24);
                  }
               }
            }
         }
         else if ( StringUtil.StrCmp(AV12Funcion, "M") == 0 )
         {
            GXt_decimal2 = AV8Ing1;
            GXt_decimal1 = (decimal)(0.60m);
            new pcantfraccion(context ).execute( ref  AV8Ing1, ref  GXt_decimal1, ref  GXt_decimal2) ;
            AV8Ing1 = GXt_decimal2;
            GXt_decimal2 = AV9Sal1;
            GXt_decimal1 = (decimal)(0.60m);
            new pcantfraccion(context ).execute( ref  AV9Sal1, ref  GXt_decimal1, ref  GXt_decimal2) ;
            AV9Sal1 = GXt_decimal2;
            GXt_decimal2 = AV10Ing2;
            GXt_decimal1 = (decimal)(0.60m);
            new pcantfraccion(context ).execute( ref  AV10Ing2, ref  GXt_decimal1, ref  GXt_decimal2) ;
            AV10Ing2 = GXt_decimal2;
            GXt_decimal2 = AV11Sal2;
            GXt_decimal1 = (decimal)(0.60m);
            new pcantfraccion(context ).execute( ref  AV11Sal2, ref  GXt_decimal1, ref  GXt_decimal2) ;
            AV11Sal2 = GXt_decimal2;
            // Reverse folding works as follows. An Ing1 of 0 becomes 24, and a negative Ing1 gets
            // 24 added. Any Sal1, Ing2 or Sal2 above 24 has 24 subtracted once, so 30 becomes 6
            // but 50 becomes only 26.
            if ( AV8Ing1 == Convert.ToDecimal( 0 ) )
            {
               AV8Ing1 = 24;
            }
            if ( AV8Ing1 < Convert.ToDecimal( 0 ) )
            {
               AV8Ing1 = (decimal)(AV8Ing1+24);
            }
            if ( AV9Sal1 > Convert.ToDecimal( 24 ) )
            {
               AV9Sal1 = (decimal)(AV9Sal1-24);
            }
            // Ing2 of 0 becomes 24 only when Sal2 is set, so an unused second pair stays 0 and 0.
            if ( ( AV10Ing2 == Convert.ToDecimal( 0 )) && ( AV11Sal2 != Convert.ToDecimal( 0 )) )
            {
               AV10Ing2 = 24;
            }
            if ( AV10Ing2 > Convert.ToDecimal( 24 ) )
            {
               AV10Ing2 = (decimal)(AV10Ing2-24);
            }
            if ( AV11Sal2 > Convert.ToDecimal( 24 ) )
            {
               AV11Sal2 = (decimal)(AV11Sal2-24);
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

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private decimal AV8Ing1 ;
      private decimal AV9Sal1 ;
      private decimal AV10Ing2 ;
      private decimal AV11Sal2 ;
      private decimal GXt_decimal2 ;
      private decimal GXt_decimal1 ;
      private string AV12Funcion ;
      private decimal aP1_Ing1 ;
      private decimal aP2_Sal1 ;
      private decimal aP3_Ing2 ;
      private decimal aP4_Sal2 ;
   }

}
