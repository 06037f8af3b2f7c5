/*
 * Turns one day's clock marks (up to two entry/exit pairs) and that day's schedule into a result
 * object holding worked, normal, night, extra, late and early-leave hours, plus warnings and
 * errors. executePrivate first looks up the schedule group and warns if it is inactive. It then
 * rejects incomplete or reversed marks with an error and an early return, converts all the times,
 * and either records a missed day or splits the worked time into buckets. S111 adds night hours
 * into a field shared with executePrivate, so AV33Desde and AV34Hasta must be set before each
 * call. Every exit path goes through cleanup.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class pcalcho1 : GXProcedure
   {
      /// <summary>
      /// Standalone use: own context and data stores, with IsMain = true so cleanup closes the
      /// connections.
      /// </summary>
      public pcalcho1( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Nested use: shares the caller's context, and cleanup leaves its connections open.
      /// </summary>
      public pcalcho1( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// A new result object is created on each call, so warnings, errors, counters and totals
      /// never carry over from an earlier call.
      /// </summary>
      public void execute( int aP0_FunId ,
                           DateTime aP1_MarFecha ,
                           short aP2_MarNroJorn ,
                           decimal aP3_MarHIng1 ,
                           decimal aP4_MarHIng2 ,
                           decimal aP5_MarHSal1 ,
                           decimal aP6_MarHSal2 ,
                           SdtSDTCronograma aP7_SDTCronograma ,
                           out SdtsdtCalculoHoras aP8_sdtCalculoHoras )
      {
         this.AV8FunId = aP0_FunId;
         this.AV9MarFecha = aP1_MarFecha;
         this.AV10MarNroJorn = aP2_MarNroJorn;
         this.AV11MarHIng1 = aP3_MarHIng1;
         this.AV12MarHIng2 = aP4_MarHIng2;
         this.AV13MarHSal1 = aP5_MarHSal1;
         this.AV14MarHSal2 = aP6_MarHSal2;
         this.AV15SDTCronograma = aP7_SDTCronograma;
         this.AV16sdtCalculoHoras = new SdtsdtCalculoHoras(context) ;
         initialize();
         executePrivate();
         aP8_sdtCalculoHoras=this.AV16sdtCalculoHoras;
      }

      public SdtsdtCalculoHoras executeUdp( int aP0_FunId ,
                                            DateTime aP1_MarFecha ,
                                            short aP2_MarNroJorn ,
                                            decimal aP3_MarHIng1 ,
                                            decimal aP4_MarHIng2 ,
                                            decimal aP5_MarHSal1 ,
                                            decimal aP6_MarHSal2 ,
                                            SdtSDTCronograma aP7_SDTCronograma )
      {
         execute(aP0_FunId, aP1_MarFecha, aP2_MarNroJorn, aP3_MarHIng1, aP4_MarHIng2, aP5_MarHSal1, aP6_MarHSal2, aP7_SDTCronograma, out aP8_sdtCalculoHoras);
         return AV16sdtCalculoHoras ;
      }

      /// <summary>
      /// Queues the calculation on a fresh instance with its own context configured from this one,
      /// and runs it on the thread pool.
      /// </summary>
      public void executeSubmit( int aP0_FunId ,
                                 DateTime aP1_MarFecha ,
                                 short aP2_MarNroJorn ,
                                 decimal aP3_MarHIng1 ,
                                 decimal aP4_MarHIng2 ,
                                 decimal aP5_MarHSal1 ,
                                 decimal aP6_MarHSal2 ,
                                 SdtSDTCronograma aP7_SDTCronograma ,
                                 out SdtsdtCalculoHoras aP8_sdtCalculoHoras )
      {
         pcalcho1 objpcalcho1;
         objpcalcho1 = new pcalcho1();
         objpcalcho1.AV8FunId = aP0_FunId;
         objpcalcho1.AV9MarFecha = aP1_MarFecha;
         objpcalcho1.AV10MarNroJorn = aP2_MarNroJorn;
         objpcalcho1.AV11MarHIng1 = aP3_MarHIng1;
         objpcalcho1.AV12MarHIng2 = aP4_MarHIng2;
         objpcalcho1.AV13MarHSal1 = aP5_MarHSal1;
         objpcalcho1.AV14MarHSal2 = aP6_MarHSal2;
         objpcalcho1.AV15SDTCronograma = aP7_SDTCronograma;
         objpcalcho1.AV16sdtCalculoHoras = new SdtsdtCalculoHoras(context) ;
         objpcalcho1.context.SetSubmitInitialConfig(context);
         objpcalcho1.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpcalcho1);
         aP8_sdtCalculoHoras=this.AV16sdtCalculoHoras;
      }

      /// <summary>
      /// Thread-pool entry point: a failure is logged to the event log and rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pcalcho1)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* The schedule group: an inactive one is told, the hours are still computed. */
         AV19GHId = AV15SDTCronograma.gxTpr_Ghid;
         /* Using cursor P00312 */
         pr_default.execute(0, new Object[] {AV19GHId});
         // For-first loop: at most one group row is examined, and an unknown group id adds no
         // warning and no error.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A395GHId = P00312_A395GHId[0];
            A396GHInactivo = P00312_A396GHInactivo[0];
            if ( A396GHInactivo == 1 )
            {
               AV16sdtCalculoHoras.gxTpr_Avisos.Add("El grupo horario "+StringUtil.Trim( A395GHId)+" está inactivo", 0);
            }
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(0);
         /* The times as given, hours.minutes: 0 is no time, an exit before its entry is an error unless the scheduled shift crosses midnight. */
         if ( ( (Convert.ToDecimal(0)==AV11MarHIng1) != (Convert.ToDecimal(0)==AV13MarHSal1) ) || ( (Convert.ToDecimal(0)==AV12MarHIng2) != (Convert.ToDecimal(0)==AV14MarHSal2) ) )
         {
            AV16sdtCalculoHoras.gxTpr_Errores.Add("Marca incompleta, falta la entrada o la salida", 0);
            cleanup();
            if (true) return;
         }
         // An exit earlier than its entry is accepted only when the schedule's own exit is also
         // earlier than its entry. For example, schedule 22.00–06.00 with mark 22.10–06.05 passes,
         // but schedule 08.00–12.00 with mark 08.00–07.00 is an error.
         if ( ( ( AV13MarHSal1 < AV11MarHIng1 ) && ( AV15SDTCronograma.gxTpr_Hmhsal1 >= AV15SDTCronograma.gxTpr_Hmhing1 ) ) || ( ( AV14MarHSal2 < AV12MarHIng2 ) && ( AV15SDTCronograma.gxTpr_Hmhsal2 >= AV15SDTCronograma.gxTpr_Hmhing2 ) ) )
         {
            AV16sdtCalculoHoras.gxTpr_Errores.Add("Marca con la salida anterior a la entrada", 0);
            cleanup();
            if (true) return;
         }
         // Par1 and Par2 tell whether each mark pair exists; the incomplete-mark check above
         // guarantees that entry and exit agree. HPar1 and HPar2 tell whether the schedule has
         // that shift.
         AV20Par1 = (bool)((AV11MarHIng1!=Convert.ToDecimal(0)));
         AV21Par2 = (bool)((AV12MarHIng2!=Convert.ToDecimal(0)));
         AV22HPar1 = (bool)((AV15SDTCronograma.gxTpr_Hmhing1!=Convert.ToDecimal(0)) || (AV15SDTCronograma.gxTpr_Hmhsal1!=Convert.ToDecimal(0)));
         AV23HPar2 = (bool)((AV15SDTCronograma.gxTpr_Hmhing2!=Convert.ToDecimal(0)) || (AV15SDTCronograma.gxTpr_Hmhsal2!=Convert.ToDecimal(0)));
         /* To decimal hours, overnight shifts past 24. */
         AV24HIng1 = AV15SDTCronograma.gxTpr_Hmhing1;
         AV25HSal1 = AV15SDTCronograma.gxTpr_Hmhsal1;
         AV26HIng2 = AV15SDTCronograma.gxTpr_Hmhing2;
         AV27HSal2 = AV15SDTCronograma.gxTpr_Hmhsal2;
         // Conversion is done in place with mode D, on copies of the schedule times, so the
         // cronograma object keeps its values. The marks are converted only after the checks
         // above, so those checks compare the raw hours.minutes values.
         new pcnvhrdecmin(context ).execute(  "D", ref  AV24HIng1, ref  AV25HSal1, ref  AV26HIng2, ref  AV27HSal2) ;
         new pcnvhrdecmin(context ).execute(  "D", ref  AV11MarHIng1, ref  AV13MarHSal1, ref  AV12MarHIng2, ref  AV14MarHSal2) ;
         AV28IniHNoc = AV15SDTCronograma.gxTpr_Hminihnoc;
         AV29FinHNoc = AV15SDTCronograma.gxTpr_Hmfinhnoc;
         GXt_decimal1 = 0;
         GXt_decimal2 = 0;
         // The night window needs only two values, so two zeroed scratch decimals fill the
         // remaining ref slots.
         new pcnvhrdecmin(context ).execute(  "D", ref  AV28IniHNoc, ref  AV29FinHNoc, ref  GXt_decimal1, ref  GXt_decimal2) ;
         /* The day's hours: the schedule's daily hours, else its span. */
         AV30HsDiarias = AV15SDTCronograma.gxTpr_Hmcanthsdiarias;
         if ( (Convert.ToDecimal(0)==AV30HsDiarias) )
         {
            // Fallback from the converted schedule: shifts 8–12 and 14–18 give 4 + 4 = 8 daily
            // hours.
            AV30HsDiarias = (decimal)(AV25HSal1-AV24HIng1+AV27HSal2-AV26HIng2);
         }
         if ( ! AV20Par1 && ! AV21Par2 )
         {
            /* No mark: a missed day, all its hours missed. */
            AV16sdtCalculoHoras.gxTpr_Mardiafaltado = 1;
            AV16sdtCalculoHoras.gxTpr_Marhsfaltadas = AV30HsDiarias;
            AV16sdtCalculoHoras.gxTpr_Mhtrabmenos = AV30HsDiarias;
            cleanup();
            if (true) return;
         }
         AV16sdtCalculoHoras.gxTpr_Marjornaltra = 1;
         // A missing pair is 0 at both ends and adds nothing. For example, marks 8–12 and 14–19
         // give 4 + 5 = 9 worked hours.
         AV31Trabajado = (decimal)(AV13MarHSal1-AV11MarHIng1+AV14MarHSal2-AV12MarHIng2);
         /* Night hours: the worked part inside the night window. */
         AV32Nocturnas = 0;
         // S111 adds into AV32Nocturnas, which is why it is reset once before both calls. An
         // absent second pair has Desde = Hasta = 0, so it adds nothing.
         AV33Desde = AV11MarHIng1;
         AV34Hasta = AV13MarHSal1;
         S111 ();
         if ( returnInSub )
         {
            cleanup();
            if (true) return;
         }
         AV33Desde = AV12MarHIng2;
         AV34Hasta = AV14MarHSal2;
         S111 ();
         if ( returnInSub )
         {
            cleanup();
            if (true) return;
         }
         /* The day's hours are normal (day first, then night); past them, extra up to the authorised ones. */
         AV35Diurnas = (decimal)(AV31Trabajado-AV32Nocturnas);
         // Example with 8 daily hours, 1 authorised extra, and 10 worked hours of which 2 are at
         // night: day = 8, normal = 8, night normal = min(2, 8 − 8) = 0, extra = min(0, 1) = 0,
         // night extra = min(2, 1 − 0) = 1. Night hours only fill what day hours leave of the
         // quota, and night extras only what day extras leave of the authorised ones.
         AV36Normales = ((AV35Diurnas<AV30HsDiarias) ? AV35Diurnas : AV30HsDiarias);
         AV37NocNormales = ((AV32Nocturnas<AV30HsDiarias-AV36Normales) ? AV32Nocturnas : (decimal)(AV30HsDiarias-AV36Normales));
         AV38Extras = ((AV35Diurnas-AV36Normales<AV15SDTCronograma.gxTpr_Hmhsextrasaut) ? (decimal)(AV35Diurnas-AV36Normales) : AV15SDTCronograma.gxTpr_Hmhsextrasaut);
         AV39ExtNocturnas = ((AV32Nocturnas-AV37NocNormales<AV15SDTCronograma.gxTpr_Hmhsextrasaut-AV38Extras) ? (decimal)(AV32Nocturnas-AV37NocNormales) : (decimal)(AV15SDTCronograma.gxTpr_Hmhsextrasaut-AV38Extras));
         AV16sdtCalculoHoras.gxTpr_Marhsnormales = NumberUtil.Round( AV36Normales, 2);
         AV16sdtCalculoHoras.gxTpr_Marhsnocturnas = NumberUtil.Round( AV37NocNormales, 2);
         AV16sdtCalculoHoras.gxTpr_Marhsextras = NumberUtil.Round( AV38Extras, 2);
         AV16sdtCalculoHoras.gxTpr_Marhsextnocturnas = NumberUtil.Round( AV39ExtNocturnas, 2);
         AV16sdtCalculoHoras.gxTpr_Mhtottrabajado = NumberUtil.Round( AV31Trabajado, 2);
         // Worked 10 against 8 sets Mhtrabmas to 2. Worked exactly 8 takes the else branch and
         // records 0 short and 0 missed hours.
         if ( AV31Trabajado > AV30HsDiarias )
         {
            AV16sdtCalculoHoras.gxTpr_Mhtrabmas = NumberUtil.Round( AV31Trabajado-AV30HsDiarias, 2);
         }
         else
         {
            AV16sdtCalculoHoras.gxTpr_Mhtrabmenos = NumberUtil.Round( AV30HsDiarias-AV31Trabajado, 2);
            AV16sdtCalculoHoras.gxTpr_Marhsfaltadas = AV16sdtCalculoHoras.gxTpr_Mhtrabmenos;
         }
         /* Rest between the two shifts. */
         if ( AV20Par1 && AV21Par2 )
         {
            // The rest is the gap from the first exit to the second entry: 12 to 14 gives 2.
            AV16sdtCalculoHoras.gxTpr_Mhdescanso = NumberUtil.Round( AV12MarHIng2-AV13MarHSal1, 2);
         }
         /* Late arrivals and early leaves against each scheduled shift. */
         AV40LTarde = 0;
         AV41RetAnterior = 0;
         if ( AV20Par1 && AV22HPar1 )
         {
            // Converted values are compared: an entry of 8.25 against a scheduled 8.00 adds 0.25
            // late hours.
            if ( AV11MarHIng1 > AV24HIng1 )
            {
               AV40LTarde = (decimal)(AV40LTarde+AV11MarHIng1-AV24HIng1);
               AV16sdtCalculoHoras.gxTpr_Mcntltarde = (short)(AV16sdtCalculoHoras.gxTpr_Mcntltarde+1);
            }
            if ( AV13MarHSal1 < AV25HSal1 )
            {
               AV41RetAnterior = (decimal)(AV41RetAnterior+AV25HSal1-AV13MarHSal1);
               AV16sdtCalculoHoras.gxTpr_Mcntranterior = (short)(AV16sdtCalculoHoras.gxTpr_Mcntranterior+1);
            }
         }
         if ( AV21Par2 && AV23HPar2 )
         {
            if ( AV12MarHIng2 > AV26HIng2 )
            {
               AV40LTarde = (decimal)(AV40LTarde+AV12MarHIng2-AV26HIng2);
               AV16sdtCalculoHoras.gxTpr_Mcntltarde = (short)(AV16sdtCalculoHoras.gxTpr_Mcntltarde+1);
            }
            if ( AV14MarHSal2 < AV27HSal2 )
            {
               AV41RetAnterior = (decimal)(AV41RetAnterior+AV27HSal2-AV14MarHSal2);
               AV16sdtCalculoHoras.gxTpr_Mcntranterior = (short)(AV16sdtCalculoHoras.gxTpr_Mcntranterior+1);
            }
         }
         AV16sdtCalculoHoras.gxTpr_Mhltarde = NumberUtil.Round( AV40LTarde, 2);
         AV16sdtCalculoHoras.gxTpr_Mhretanterior = NumberUtil.Round( AV41RetAnterior, 2);
         AV16sdtCalculoHoras.gxTpr_Marcntlt = AV16sdtCalculoHoras.gxTpr_Mcntltarde;
         // Late time is given in whole minutes: 0.25 h × 60 = 15.
         AV16sdtCalculoHoras.gxTpr_Marminlt = NumberUtil.Round( AV40LTarde*60, 0);
         cleanup();
      }

      /// <summary>
      /// Clips AV33Desde..AV34Hasta against the night window shifted by 0 and then by −24 hours;
      /// the loop stops once the shift reaches −48. A window ending past 24, such as 22 to 30,
      /// therefore also covers −2 to 6. For example, work from 4 to 12 overlaps −2..6 for 2 hours
      /// and 22..30 not at all, adding 2. Only positive overlaps are added.
      /// </summary>
      protected void S111( )
      {
         /* 'HORAS_NOCTURNAS' Routine: AV33Desde..AV34Hasta inside the night window of the day and of the day before */
         returnInSub = false;
         AV42Corrimiento = 0;
         while ( AV42Corrimiento >= -24 )
         {
            AV43Ini = ((AV28IniHNoc+AV42Corrimiento>AV33Desde) ? (decimal)(AV28IniHNoc+AV42Corrimiento) : AV33Desde);
            AV44Fin = ((AV29FinHNoc+AV42Corrimiento<AV34Hasta) ? (decimal)(AV29FinHNoc+AV42Corrimiento) : AV34Hasta);
            if ( AV44Fin > AV43Ini )
            {
               AV32Nocturnas = (decimal)(AV32Nocturnas+AV44Fin-AV43Ini);
            }
            AV42Corrimiento = (short)(AV42Corrimiento-24);
         }
      }

      /// <summary>
      /// Every early return in executePrivate also comes through here. Connections close only for a
      /// standalone instance, and ExitApp ends the procedure.
      /// </summary>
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
      /// Builds the one-row buffers that cursor P00312 fills (group id, then inactive flag) and the
      /// provider that runs the cursor.
      /// </summary>
      public override void initialize( )
      {
         AV19GHId = "";
         P00312_A395GHId = new string[] {""} ;
         P00312_A396GHInactivo = new short[1] ;
         A395GHId = "";
         pr_default = new DataStoreProvider(context, new pcalcho1__default(),
            new Object[][] {
                new Object[] {
               P00312_A395GHId, P00312_A396GHInactivo
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV10MarNroJorn ;
      private short A396GHInactivo ;
      private short AV42Corrimiento ;
      private int AV8FunId ;
      private decimal AV11MarHIng1 ;
      private decimal AV12MarHIng2 ;
      private decimal AV13MarHSal1 ;
      private decimal AV14MarHSal2 ;
      private decimal AV24HIng1 ;
      private decimal AV25HSal1 ;
      private decimal AV26HIng2 ;
      private decimal AV27HSal2 ;
      private decimal AV28IniHNoc ;
      private decimal AV29FinHNoc ;
      private decimal GXt_decimal1 ;
      private decimal GXt_decimal2 ;
      private decimal AV30HsDiarias ;
      private decimal AV31Trabajado ;
      private decimal AV32Nocturnas ;
      private decimal AV33Desde ;
      private decimal AV34Hasta ;
      private decimal AV35Diurnas ;
      private decimal AV36Normales ;
      private decimal AV37NocNormales ;
      private decimal AV38Extras ;
      private decimal AV39ExtNocturnas ;
      private decimal AV40LTarde ;
      private decimal AV41RetAnterior ;
      private decimal AV43Ini ;
      private decimal AV44Fin ;
      private string AV19GHId ;
      private string A395GHId ;
      private DateTime AV9MarFecha ;
      private bool AV20Par1 ;
      private bool AV21Par2 ;
      private bool AV22HPar1 ;
      private bool AV23HPar2 ;
      private bool returnInSub ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00312_A395GHId ;
      private short[] P00312_A396GHInactivo ;
      private SdtSDTCronograma AV15SDTCronograma ;
      private SdtsdtCalculoHoras AV16sdtCalculoHoras ;
      private SdtsdtCalculoHoras aP8_sdtCalculoHoras ;
   }

}
