/*
 * Computes a date range from an emission date and two signed offsets, read either as days or as
 * months depending on a mode flag. Callers use execute, which copies the ref arguments into
 * fields, runs executePrivate and copies the fields back. executeUdp wraps execute and returns
 * only the end date. executeSubmit instead runs a fresh instance on a thread-pool thread. No data
 * store cursor is opened; the class only does date arithmetic.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   public class infcalfechas : GXProcedure
   {
      public override void initialize( )
      {
         context.Gx_err = 0;
         return  ;
      }

      /// <summary>
      /// The parameterless constructor builds its own context and marks the instance as main, so
      /// cleanup will close that context's connections.
      /// </summary>
      public infcalfechas( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Reuses the caller's context; with IsMain false, cleanup leaves the caller's connections
      /// open.
      /// </summary>
      public infcalfechas( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref DateTime aP0_pFecEmision ,
                           ref short aP1_pInfCalDesde ,
                           ref short aP2_pInfCalHasta ,
                           ref string aP3_pInfCalMesDia ,
                           ref DateTime aP4_FechaDesde ,
                           ref DateTime aP5_FechaHasta )
      {
         this.AV11pFecEmision = aP0_pFecEmision;
         this.AV12pInfCalDesde = aP1_pInfCalDesde;
         this.AV13pInfCalHasta = aP2_pInfCalHasta;
         this.AV14pInfCalMesDia = aP3_pInfCalMesDia;
         this.AV9FechaDesde = aP4_FechaDesde;
         this.AV10FechaHasta = aP5_FechaHasta;
         initialize();
         executePrivate();
         aP0_pFecEmision=this.AV11pFecEmision;
         aP1_pInfCalDesde=this.AV12pInfCalDesde;
         aP2_pInfCalHasta=this.AV13pInfCalHasta;
         aP3_pInfCalMesDia=this.AV14pInfCalMesDia;
         aP4_FechaDesde=this.AV9FechaDesde;
         aP5_FechaHasta=this.AV10FechaHasta;
      }

      public DateTime executeUdp( ref DateTime aP0_pFecEmision ,
                                  ref short aP1_pInfCalDesde ,
                                  ref short aP2_pInfCalHasta ,
                                  ref string aP3_pInfCalMesDia ,
                                  ref DateTime aP4_FechaDesde )
      {
         // The end date is passed through the private aP5_FechaHasta field because this form has
         // no sixth argument; the result is then read back from AV10FechaHasta.
         this.execute(ref aP0_pFecEmision, ref aP1_pInfCalDesde, ref aP2_pInfCalHasta, ref aP3_pInfCalMesDia, ref aP4_FechaDesde, ref aP5_FechaHasta);
         return AV10FechaHasta ;
      }

      public void executeSubmit( ref DateTime aP0_pFecEmision ,
                                 ref short aP1_pInfCalDesde ,
                                 ref short aP2_pInfCalHasta ,
                                 ref string aP3_pInfCalMesDia ,
                                 ref DateTime aP4_FechaDesde ,
                                 ref DateTime aP5_FechaHasta )
      {
         infcalfechas objinfcalfechas;
         // The work runs on a new instance, so the queued thread shares no fields with this one,
         // and the caller does not wait for it to finish.
         objinfcalfechas = new infcalfechas();
         objinfcalfechas.AV11pFecEmision = aP0_pFecEmision;
         objinfcalfechas.AV12pInfCalDesde = aP1_pInfCalDesde;
         objinfcalfechas.AV13pInfCalHasta = aP2_pInfCalHasta;
         objinfcalfechas.AV14pInfCalMesDia = aP3_pInfCalMesDia;
         objinfcalfechas.AV9FechaDesde = aP4_FechaDesde;
         objinfcalfechas.AV10FechaHasta = aP5_FechaHasta;
         objinfcalfechas.context.SetSubmitInitialConfig(context);
         objinfcalfechas.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),(Object)(objinfcalfechas));
         aP0_pFecEmision=this.AV11pFecEmision;
         aP1_pInfCalDesde=this.AV12pInfCalDesde;
         aP2_pInfCalHasta=this.AV13pInfCalHasta;
         aP3_pInfCalMesDia=this.AV14pInfCalMesDia;
         aP4_FechaDesde=this.AV9FechaDesde;
         aP5_FechaHasta=this.AV10FechaHasta;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((infcalfechas)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Only an exact "D" selects day offsets; any other value, including an empty string,
         // takes the month branch.
         if ( StringUtil.StrCmp(AV14pInfCalMesDia, "D") == 0 )
         {
            // Offsets are signed, so a negative value gives a date before the emission date, and 0
            // makes that bound equal to the emission date.
            AV9FechaDesde = DateTimeUtil.DAdd( AV11pFecEmision, ((int)(AV12pInfCalDesde))) ;
            AV10FechaHasta = DateTimeUtil.DAdd( AV11pFecEmision, ((int)(AV13pInfCalHasta))) ;
         }
         else
         {
            // Moving Desde-1 months, taking that month's last day and adding one day gives the
            // first day of the month Desde months after emission. For example, an emission in
            // month M with Desde 1 gives the first of M+1, and Desde 0 gives the first of M.
            AV9FechaDesde = DateTimeUtil.DAdd( DateTimeUtil.DateEndOfMonth( DateTimeUtil.AddMth( AV11pFecEmision, AV12pInfCalDesde-1)), 1) ;
            // Hasta 0 ends the range at the emission date itself instead of at a month end.
            if ( AV13pInfCalHasta == 0 )
            {
               AV10FechaHasta = AV11pFecEmision ;
            }
            else
            {
               // Gives the last day of the month Hasta months after emission; for example, an
               // emission in month M with Hasta 2 gives the last day of M+2.
               AV10FechaHasta = DateTimeUtil.DateEndOfMonth( DateTimeUtil.AddMth( AV11pFecEmision, (int)(AV13pInfCalHasta))) ;
            }
         }
         // cleanup runs at the end of executePrivate, so it follows both the synchronous path and
         // the queued path.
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

      private short AV12pInfCalDesde ;
      private short AV13pInfCalHasta ;
      private string AV14pInfCalMesDia ;
      private DateTime AV11pFecEmision ;
      private DateTime AV9FechaDesde ;
      private DateTime AV10FechaHasta ;
      private DateTime aP0_pFecEmision ;
      private short aP1_pInfCalDesde ;
      private short aP2_pInfCalHasta ;
      private string aP3_pInfCalMesDia ;
      private DateTime aP4_FechaDesde ;
      private DateTime aP5_FechaHasta ;
   }

}
