/*
 * Finds what an employee is scheduled to work on a given date and shift number, filling an
 * SdtSDTCronograma and a found flag of "S" or "N". executePrivate runs three cursors in order on
 * one provider. The employee row gives the group and the work-schedule id, and the post rows give
 * the holiday calendar. If pesferiado reports a holiday, the run ends early with the flag "S" and
 * only the group set. Otherwise the schedule row for the schedule id, weekday and shift fills the
 * hours and concepts. The cursors write into the one-element P003F* arrays that initialize
 * allocates, so initialize must run before executePrivate on every call.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Data;
using System;
using System.Threading;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class pleecronograma : GXProcedure
   {
      /// <summary>
      /// Builds its own context and loads its data stores; IsMain true makes cleanup close this
      /// context's connections when the run ends.
      /// </summary>
      public pleecronograma( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = this.context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = this.context.GetDataStore("Master");
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Works inside the caller's context, sharing its connections and message list, and leaves
      /// those connections open at cleanup.
      /// </summary>
      public pleecronograma( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /* aP1_GHId and aP3_HMId: both callers pass "" and 0; the group and the schedule are the employee's. */
      public void execute( int aP0_FunId ,
                           string aP1_GHId ,
                           DateTime aP2_Fecha ,
                           short aP3_HMId ,
                           short aP4_NroJornada ,
                           out SdtSDTCronograma aP5_SDTCronograma ,
                           out string aP6_Encontro )
      {
         this.AV8FunId = aP0_FunId;
         this.AV9GHId = aP1_GHId;
         this.AV10Fecha = aP2_Fecha;
         this.AV11HMId = aP3_HMId;
         this.AV12NroJornada = aP4_NroJornada;
         // A fresh SDT on each call, so no field carries over from an earlier run of the same
         // instance; the flag starts empty and executePrivate sets it to "N" before any read.
         this.AV13SDTCronograma = new SdtSDTCronograma(context) ;
         this.AV14Encontro = "" ;
         initialize();
         executePrivate();
         aP5_SDTCronograma=this.AV13SDTCronograma;
         aP6_Encontro=this.AV14Encontro;
      }

      /// <summary>
      /// Returns the found flag and passes the schedule out; the flag's out target is a field of
      /// this instance.
      /// </summary>
      public string executeUdp( int aP0_FunId ,
                                string aP1_GHId ,
                                DateTime aP2_Fecha ,
                                short aP3_HMId ,
                                short aP4_NroJornada ,
                                out SdtSDTCronograma aP5_SDTCronograma )
      {
         execute(aP0_FunId, aP1_GHId, aP2_Fecha, aP3_HMId, aP4_NroJornada, out aP5_SDTCronograma, out aP6_Encontro);
         return AV14Encontro ;
      }

      /// <summary>
      /// Queues executePrivate on the thread pool in a new instance whose context is set from this
      /// one, and returns at once; the outputs are taken from this instance's fields, not from the
      /// queued run.
      /// </summary>
      public void executeSubmit( int aP0_FunId ,
                                 string aP1_GHId ,
                                 DateTime aP2_Fecha ,
                                 short aP3_HMId ,
                                 short aP4_NroJornada ,
                                 out SdtSDTCronograma aP5_SDTCronograma ,
                                 out string aP6_Encontro )
      {
         pleecronograma objpleecronograma;
         objpleecronograma = new pleecronograma();
         objpleecronograma.AV8FunId = aP0_FunId;
         objpleecronograma.AV9GHId = aP1_GHId;
         objpleecronograma.AV10Fecha = aP2_Fecha;
         objpleecronograma.AV11HMId = aP3_HMId;
         objpleecronograma.AV12NroJornada = aP4_NroJornada;
         objpleecronograma.AV13SDTCronograma = new SdtSDTCronograma(context) ;
         objpleecronograma.AV14Encontro = "" ;
         objpleecronograma.context.SetSubmitInitialConfig(context);
         objpleecronograma.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpleecronograma);
         aP5_SDTCronograma=this.AV13SDTCronograma;
         aP6_Encontro=this.AV14Encontro;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pleecronograma)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The failure is logged and rethrown on the pool thread.
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // These defaults stand when a cursor finds nothing. With no employee row, the schedule id
         // stays 0 and the calendar id stays "". The flag stays "N" unless a holiday or a schedule
         // row is found.
         AV14Encontro = "N";
         AV15HorId = 0;
         AV16CalFerId = "";
         /* Using cursor P003F2 */
         pr_default.execute(0, new Object[] {AV8FunId});
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Only the first employee row is used; the group goes straight into the SDT and the
            // schedule id is kept for the third cursor.
            A81FunId = P003F2_A81FunId[0];
            A395GHId = P003F2_A395GHId[0];
            n395GHId = P003F2_n395GHId[0];
            A520HorTraId = P003F2_A520HorTraId[0];
            n520HorTraId = P003F2_n520HorTraId[0];
            AV13SDTCronograma.gxTpr_Ghid = A395GHId;
            AV15HorId = A520HorTraId;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(0);
         /* The holiday calendar of the employee's current post. */
         /* Using cursor P003F3 */
         pr_default.execute(1, new Object[] {AV8FunId});
         // Posts come ordered by FunAL, and the loop stops at the first one whose end date is
         // empty, that is, equal to DateTime.MinValue. For example, with post 1 ended and post 2
         // open, the calendar of post 2 is taken. If every post has an end date, the calendar id
         // stays "".
         while ( (pr_default.getStatus(1) != 101) )
         {
            A81FunId = P003F3_A81FunId[0];
            A82FunAL = P003F3_A82FunAL[0];
            A100CalFerId = P003F3_A100CalFerId[0];
            n100CalFerId = P003F3_n100CalFerId[0];
            A151FunFecBaja = P003F3_A151FunFecBaja[0];
            n151FunFecBaja = P003F3_n151FunFecBaja[0];
            if ( DateTime.MinValue == A151FunFecBaja )
            {
               AV16CalFerId = A100CalFerId;
               /* Exiting from a For First loop. */
               if (true) break;
            }
            // Moves to the next post only when the current one has an end date; past the last row
            // the status becomes 101 and the loop ends.
            pr_default.readNext(1);
         }
         pr_default.close(1);
         // pesferiado gets the calendar id and the date and sets AV17EsFeriado; only the value 1
         // is read as a holiday.
         new pesferiado(context ).execute(  AV16CalFerId,  AV10Fecha, out  AV17EsFeriado) ;
         if ( AV17EsFeriado == 1 )
         {
            /* A holiday: found, with no hours nor concepts, a day off for the callers. */
            AV14Encontro = "S";
            // cleanup runs before the return, so the holiday path releases connections as the
            // normal end does, and the schedule cursor never runs.
            cleanup();
            if (true) return;
         }
         /* The day of the week's line of the work schedule (1 = Sunday) for the shift. */
         AV18Dia = (short)(DateTimeUtil.Dow( AV10Fecha));
         /* Using cursor P003F4 */
         pr_default.execute(2, new Object[] {AV15HorId, AV18Dia, AV12NroJornada});
         // The schedule row is looked up by the schedule id from the employee row, the weekday
         // number from Dow and the requested shift number; for a Sunday with shift 1 the keys are
         // the schedule id, 1 and 1.
         while ( (pr_default.getStatus(2) != 101) )
         {
            A383HorId = P003F4_A383HorId[0];
            A1401HMDia = P003F4_A1401HMDia[0];
            A1402HMNroJorn = P003F4_A1402HMNroJorn[0];
            // Every SDT field except the group comes from this one row; with no matching row they
            // all keep their defaults of 0 and "".
            AV13SDTCronograma.gxTpr_Hmid = A383HorId;
            AV13SDTCronograma.gxTpr_Hmhing1 = P003F4_A1403HMHIng1[0];
            AV13SDTCronograma.gxTpr_Hmhsal1 = P003F4_A1404HMHSal1[0];
            AV13SDTCronograma.gxTpr_Hmhing2 = P003F4_A1405HMHIng2[0];
            AV13SDTCronograma.gxTpr_Hmhsal2 = P003F4_A1406HMHSal2[0];
            AV13SDTCronograma.gxTpr_Hmcanthsdiarias = P003F4_A1407HMCantHs[0];
            AV13SDTCronograma.gxTpr_Hminihnoc = P003F4_A1408HMIniHNoc[0];
            AV13SDTCronograma.gxTpr_Hmfinhnoc = P003F4_A1409HMFinHNoc[0];
            AV13SDTCronograma.gxTpr_Hmhsextrasaut = P003F4_A1410HMHsExtAut[0];
            AV13SDTCronograma.gxTpr_Hmconhnor = P003F4_A1411HMConHNor[0];
            AV13SDTCronograma.gxTpr_Hmconhnoc = P003F4_A1412HMConHNoc[0];
            AV13SDTCronograma.gxTpr_Hmconhextras = P003F4_A1413HMConHExt[0];
            AV13SDTCronograma.gxTpr_Hmconhenoc = P003F4_A1414HMConHENoc[0];
            AV13SDTCronograma.gxTpr_Hmconhsfaltadas = P003F4_A1415HMConHsFal[0];
            AV13SDTCronograma.gxTpr_Hmcondiafaltado = P003F4_A1416HMConDiaFa[0];
            AV13SDTCronograma.gxTpr_Hmconjornal = P003F4_A1417HMConJorna[0];
            AV13SDTCronograma.gxTpr_Croobservaciones = P003F4_A1418HMObserva[0];
            // "S" is set only when a schedule row exists, so a working day with no row for that
            // weekday and shift returns "N".
            AV14Encontro = "S";
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(2);
         cleanup();
      }

      /// <summary>
      /// CloseOpenCursors has an empty body, so this closes only the connections of an owned
      /// context and then ends through ExitApp.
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
      /// Allocates each buffer as a one-element array, because getResults writes every column into
      /// slot 0. The groups given to DataStoreProvider are indexed by cursor number, so their
      /// order, and the order of the arrays inside each group, must match
      /// pleecronograma__default.getResults. A new provider is made on each call.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         AV16CalFerId = "";
         P003F2_A81FunId = new int[1] ;
         P003F2_A395GHId = new string[] {""} ;
         P003F2_n395GHId = new bool[] {false} ;
         P003F2_A520HorTraId = new short[1] ;
         P003F2_n520HorTraId = new bool[] {false} ;
         A395GHId = "";
         P003F3_A81FunId = new int[1] ;
         P003F3_A82FunAL = new short[1] ;
         P003F3_A100CalFerId = new string[] {""} ;
         P003F3_n100CalFerId = new bool[] {false} ;
         P003F3_A151FunFecBaja = new DateTime[] {DateTime.MinValue} ;
         P003F3_n151FunFecBaja = new bool[] {false} ;
         A100CalFerId = "";
         A151FunFecBaja = DateTime.MinValue;
         P003F4_A383HorId = new short[1] ;
         P003F4_A1401HMDia = new short[1] ;
         P003F4_A1402HMNroJorn = new short[1] ;
         P003F4_A1403HMHIng1 = new decimal[1] ;
         P003F4_A1404HMHSal1 = new decimal[1] ;
         P003F4_A1405HMHIng2 = new decimal[1] ;
         P003F4_A1406HMHSal2 = new decimal[1] ;
         P003F4_A1407HMCantHs = new decimal[1] ;
         P003F4_A1408HMIniHNoc = new decimal[1] ;
         P003F4_A1409HMFinHNoc = new decimal[1] ;
         P003F4_A1410HMHsExtAut = new decimal[1] ;
         P003F4_A1411HMConHNor = new short[1] ;
         P003F4_A1412HMConHNoc = new short[1] ;
         P003F4_A1413HMConHExt = new short[1] ;
         P003F4_A1414HMConHENoc = new short[1] ;
         P003F4_A1415HMConHsFal = new short[1] ;
         P003F4_A1416HMConDiaFa = new short[1] ;
         P003F4_A1417HMConJorna = new short[1] ;
         P003F4_A1418HMObserva = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new pleecronograma__default(),
            new Object[][] {
                new Object[] {
               P003F2_A81FunId, P003F2_A395GHId, P003F2_n395GHId, P003F2_A520HorTraId, P003F2_n520HorTraId
               }
               , new Object[] {
               P003F3_A81FunId, P003F3_A82FunAL, P003F3_A100CalFerId, P003F3_n100CalFerId, P003F3_A151FunFecBaja, P003F3_n151FunFecBaja
               }
               , new Object[] {
               P003F4_A383HorId, P003F4_A1401HMDia, P003F4_A1402HMNroJorn, P003F4_A1403HMHIng1, P003F4_A1404HMHSal1, P003F4_A1405HMHIng2, P003F4_A1406HMHSal2, P003F4_A1407HMCantHs, P003F4_A1408HMIniHNoc, P003F4_A1409HMFinHNoc,
               P003F4_A1410HMHsExtAut, P003F4_A1411HMConHNor, P003F4_A1412HMConHNoc, P003F4_A1413HMConHExt, P003F4_A1414HMConHENoc, P003F4_A1415HMConHsFal, P003F4_A1416HMConDiaFa, P003F4_A1417HMConJorna, P003F4_A1418HMObserva
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV11HMId ;
      private short AV12NroJornada ;
      private short A520HorTraId ;
      private short AV15HorId ;
      private short A82FunAL ;
      /// <summary>
      /// 1 when pesferiado reports the date as a holiday for the employee's calendar.
      /// </summary>
      private short AV17EsFeriado ;
      /// <summary>
      /// The weekday from DateTimeUtil.Dow, 1 for Sunday, used as the HMDia key.
      /// </summary>
      private short AV18Dia ;
      private short A383HorId ;
      private short A1401HMDia ;
      private short A1402HMNroJorn ;
      private int AV8FunId ;
      private int A81FunId ;
      private string AV9GHId ;
      /// <summary>
      /// "S" when a holiday or a schedule row was found, "N" otherwise.
      /// </summary>
      private string AV14Encontro ;
      private string scmdbuf ;
      private string A395GHId ;
      private string AV16CalFerId ;
      private string A100CalFerId ;
      private DateTime AV10Fecha ;
      private DateTime A151FunFecBaja ;
      private bool n395GHId ;
      private bool n520HorTraId ;
      private bool n100CalFerId ;
      private bool n151FunFecBaja ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// One provider runs all three cursors in sequence, and each cursor is closed before the next
      /// is opened.
      /// </summary>
      private IDataStoreProvider pr_default ;
      private int[] P003F2_A81FunId ;
      private string[] P003F2_A395GHId ;
      private bool[] P003F2_n395GHId ;
      private short[] P003F2_A520HorTraId ;
      private bool[] P003F2_n520HorTraId ;
      private int[] P003F3_A81FunId ;
      private short[] P003F3_A82FunAL ;
      private string[] P003F3_A100CalFerId ;
      private bool[] P003F3_n100CalFerId ;
      private DateTime[] P003F3_A151FunFecBaja ;
      private bool[] P003F3_n151FunFecBaja ;
      private short[] P003F4_A383HorId ;
      private short[] P003F4_A1401HMDia ;
      private short[] P003F4_A1402HMNroJorn ;
      private decimal[] P003F4_A1403HMHIng1 ;
      private decimal[] P003F4_A1404HMHSal1 ;
      private decimal[] P003F4_A1405HMHIng2 ;
      private decimal[] P003F4_A1406HMHSal2 ;
      private decimal[] P003F4_A1407HMCantHs ;
      private decimal[] P003F4_A1408HMIniHNoc ;
      private decimal[] P003F4_A1409HMFinHNoc ;
      private decimal[] P003F4_A1410HMHsExtAut ;
      private short[] P003F4_A1411HMConHNor ;
      private short[] P003F4_A1412HMConHNoc ;
      private short[] P003F4_A1413HMConHExt ;
      private short[] P003F4_A1414HMConHENoc ;
      private short[] P003F4_A1415HMConHsFal ;
      private short[] P003F4_A1416HMConDiaFa ;
      private short[] P003F4_A1417HMConJorna ;
      private string[] P003F4_A1418HMObserva ;
      private SdtSDTCronograma AV13SDTCronograma ;
      private SdtSDTCronograma aP5_SDTCronograma ;
      private string aP6_Encontro ;
   }

}
