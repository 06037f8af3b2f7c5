/*
 * Recalculates worked hours for stored time marks within a range of dates, employees and GHId
 * values, and writes the results back row by row. execute copies its ref arguments into fields,
 * runs executePrivate, then copies the fields back; executeSubmit does the same work on a
 * thread-pool thread with a fresh instance. executePrivate first calls psincronizamarcashorario,
 * then walks cursor 0. For each row that passes the date check and pfiltraid, it loads the
 * schedule, computes hours with pcalcho1 and writes the values back through cursor 1. Warnings and
 * errors go to the text file named by AV15arch and set the avisos and errores flags.
 */
using System;
using System.Data;
using System.Threading;
using GeneXus.Data;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
   /// <summary>
   /// All state lives in fields: AV fields hold parameters and working values, A fields hold the
   /// current cursor row, and the P009D2 arrays are the one-row buffers the cursor fills.
   /// </summary>
   public class pcalculohoras : GXProcedure
   {
      /// <summary>
      /// Standalone entry: creates its own context, loads the data stores and marks the instance as
      /// main, so cleanup also closes the connections.
      /// </summary>
      public pcalculohoras( )
      {
         context = new GxContext( ) ;
         // The data stores must be loaded before GetDataStore can look them up by name.
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Used when called from another program: shares the caller's context and leaves IsMain
      /// false, so cleanup commits but leaves the caller's connections open.
      /// </summary>
      public pcalculohoras( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Every parameter is ref: values go in through the AV fields, and whatever executePrivate
      /// leaves there is copied back, which is how the errores and avisos flags reach the caller.
      /// </summary>
      public void execute( ref DateTime aP0_FecDesde ,
                           ref DateTime aP1_Fechasta ,
                           ref int aP2_FunIdDesde ,
                           ref int aP3_FunIdHas ,
                           ref string aP4_GhIdDesde ,
                           ref string aP5_GhIdHasta ,
                           ref short aP6_TraIdDesde ,
                           ref short aP7_TraIdHasta ,
                           ref string aP8_arch ,
                           ref string aP9_errores ,
                           ref string aP10_avisos )
      {
         this.AV8FecDesde = aP0_FecDesde;
         this.AV9Fechasta = aP1_Fechasta;
         this.AV44FunIdDesde = aP2_FunIdDesde;
         this.AV45FunIdHas = aP3_FunIdHas;
         this.AV46GhIdDesde = aP4_GhIdDesde;
         this.AV47GhIdHasta = aP5_GhIdHasta;
         this.AV51TraIdDesde = aP6_TraIdDesde;
         this.AV52TraIdHasta = aP7_TraIdHasta;
         this.AV15arch = aP8_arch;
         this.AV10errores = aP9_errores;
         this.AV32avisos = aP10_avisos;
         // initialize must run before executePrivate because it builds the cursor buffers and
         // pr_default that the processing loop reads.
         initialize();
         executePrivate();
         aP0_FecDesde=this.AV8FecDesde;
         aP1_Fechasta=this.AV9Fechasta;
         aP2_FunIdDesde=this.AV44FunIdDesde;
         aP3_FunIdHas=this.AV45FunIdHas;
         aP4_GhIdDesde=this.AV46GhIdDesde;
         aP5_GhIdHasta=this.AV47GhIdHasta;
         aP6_TraIdDesde=this.AV51TraIdDesde;
         aP7_TraIdHasta=this.AV52TraIdHasta;
         aP8_arch=this.AV15arch;
         aP9_errores=this.AV10errores;
         aP10_avisos=this.AV32avisos;
      }

      /// <summary>
      /// Runs the same work as execute but hands back the avisos flag as its return value.
      /// </summary>
      public string executeUdp( ref DateTime aP0_FecDesde ,
                                ref DateTime aP1_Fechasta ,
                                ref int aP2_FunIdDesde ,
                                ref int aP3_FunIdHas ,
                                ref string aP4_GhIdDesde ,
                                ref string aP5_GhIdHasta ,
                                ref short aP6_TraIdDesde ,
                                ref short aP7_TraIdHasta ,
                                ref string aP8_arch ,
                                ref string aP9_errores )
      {
         execute(ref aP0_FecDesde, ref aP1_Fechasta, ref aP2_FunIdDesde, ref aP3_FunIdHas, ref aP4_GhIdDesde, ref aP5_GhIdHasta, ref aP6_TraIdDesde, ref aP7_TraIdHasta, ref aP8_arch, ref aP9_errores, ref aP10_avisos);
         return AV32avisos ;
      }

      public void executeSubmit( ref DateTime aP0_FecDesde ,
                                 ref DateTime aP1_Fechasta ,
                                 ref int aP2_FunIdDesde ,
                                 ref int aP3_FunIdHas ,
                                 ref string aP4_GhIdDesde ,
                                 ref string aP5_GhIdHasta ,
                                 ref short aP6_TraIdDesde ,
                                 ref short aP7_TraIdHasta ,
                                 ref string aP8_arch ,
                                 ref string aP9_errores ,
                                 ref string aP10_avisos )
      {
         // The work runs on a separate instance whose context is configured from this one by
         // SetSubmitInitialConfig, so this call returns as soon as the item is queued.
         pcalculohoras objpcalculohoras;
         objpcalculohoras = new pcalculohoras();
         objpcalculohoras.AV8FecDesde = aP0_FecDesde;
         objpcalculohoras.AV9Fechasta = aP1_Fechasta;
         objpcalculohoras.AV44FunIdDesde = aP2_FunIdDesde;
         objpcalculohoras.AV45FunIdHas = aP3_FunIdHas;
         objpcalculohoras.AV46GhIdDesde = aP4_GhIdDesde;
         objpcalculohoras.AV47GhIdHasta = aP5_GhIdHasta;
         objpcalculohoras.AV51TraIdDesde = aP6_TraIdDesde;
         objpcalculohoras.AV52TraIdHasta = aP7_TraIdHasta;
         objpcalculohoras.AV15arch = aP8_arch;
         objpcalculohoras.AV10errores = aP9_errores;
         objpcalculohoras.AV32avisos = aP10_avisos;
         objpcalculohoras.context.SetSubmitInitialConfig(context);
         objpcalculohoras.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)),(Object)(objpcalculohoras));
         aP0_FecDesde=this.AV8FecDesde;
         aP1_Fechasta=this.AV9Fechasta;
         aP2_FunIdDesde=this.AV44FunIdDesde;
         aP3_FunIdHas=this.AV45FunIdHas;
         aP4_GhIdDesde=this.AV46GhIdDesde;
         aP5_GhIdHasta=this.AV47GhIdHasta;
         aP6_TraIdDesde=this.AV51TraIdDesde;
         aP7_TraIdHasta=this.AV52TraIdHasta;
         aP8_arch=this.AV15arch;
         aP9_errores=this.AV10errores;
         aP10_avisos=this.AV32avisos;
      }

      /// <summary>
      /// Thread-pool callback: runs the queued instance, records any exception in the event log,
      /// then rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pcalculohoras)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         GXt_char1 = "";
         GXt_char2 = "";
         GXt_char3 = "";
         GXt_char4 = "";
         // Runs before cursor 0 opens, over the same date and employee ranges; the four scratch
         // strings are cleared just above and passed by reference.
         new psincronizamarcashorario(context ).execute( ref  AV8FecDesde, ref  AV9Fechasta, ref  AV44FunIdDesde, ref  AV45FunIdHas, ref  GXt_char1, ref  GXt_char2, ref  GXt_char3, ref  GXt_char4) ;
         // AV50Llave stays 0 unless some row passes both the date check and pfiltraid; after the
         // loop it decides whether the "no data" error is reported.
         AV50Llave = 0;
         // Reset to MinValue so the first row with a real date counts as a change of date.
         AV54MarFechaAnt = DateTime.MinValue;
         // Sets up the dynamic filters of cursor 0 from the employee, GHId and date ranges
         // together with the current row fields, before the cursor is executed with the range
         // values.
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              AV44FunIdDesde ,
                                              AV45FunIdHas ,
                                              A81FunId ,
                                              A395GHId ,
                                              AV46GhIdDesde ,
                                              AV47GhIdHasta ,
                                              AV8FecDesde ,
                                              A780MarFecha ,
                                              AV9Fechasta } ,
                                              new int[]{
                                              3, 3, 3, 10, 8, 8, 8
                                              }
         });
         /* Using cursor P009D2 */
         pr_default.execute(0, new Object[] {AV8FecDesde, AV46GhIdDesde, AV47GhIdHasta, AV47GhIdHasta, AV9Fechasta, AV44FunIdDesde, AV45FunIdHas});
         // Status 101 marks the end of cursor 0; each pass handles one mark row and then calls
         // readNext.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Copies the one-row buffers into the A fields; from here on the A fields are the row
            // being worked on and also the values cursor 1 writes back.
            A395GHId = P009D2_A395GHId[0] ;
            n395GHId = P009D2_n395GHId[0] ;
            A81FunId = P009D2_A81FunId[0] ;
            A780MarFecha = P009D2_A780MarFecha[0] ;
            A84FunApeNom = P009D2_A84FunApeNom[0] ;
            A1107MarNroJorn = P009D2_A1107MarNroJorn[0] ;
            A781MarHIng1 = P009D2_A781MarHIng1[0] ;
            A783MarHIng2 = P009D2_A783MarHIng2[0] ;
            A782MarHSal1 = P009D2_A782MarHSal1[0] ;
            A784MarHSal2 = P009D2_A784MarHSal2[0] ;
            A804MHMid = P009D2_A804MHMid[0] ;
            A803MHExtAut = P009D2_A803MHExtAut[0] ;
            A805MCntHsDiar = P009D2_A805MCntHsDiar[0] ;
            A806MHEnt1 = P009D2_A806MHEnt1[0] ;
            A807MHEnt2 = P009D2_A807MHEnt2[0] ;
            A808MHSal1 = P009D2_A808MHSal1[0] ;
            A809MHSal2 = P009D2_A809MHSal2[0] ;
            A1372MarObserva = P009D2_A1372MarObserva[0] ;
            n1372MarObserva = P009D2_n1372MarObserva[0] ;
            A785MarHsNorma = P009D2_A785MarHsNorma[0] ;
            A787MarHsNoctu = P009D2_A787MarHsNoctu[0] ;
            A786MarHsExtra = P009D2_A786MarHsExtra[0] ;
            A788MarHsExtNo = P009D2_A788MarHsExtNo[0] ;
            A791MarHsFalta = P009D2_A791MarHsFalta[0] ;
            A790MarDiaFalt = P009D2_A790MarDiaFalt[0] ;
            A789MarJornalT = P009D2_A789MarJornalT[0] ;
            A792MarCntLT = P009D2_A792MarCntLT[0] ;
            A793MarMinLT = P009D2_A793MarMinLT[0] ;
            A795MHTotTraba = P009D2_A795MHTotTraba[0] ;
            A796MHDescanso = P009D2_A796MHDescanso[0] ;
            A797MHTrabMas = P009D2_A797MHTrabMas[0] ;
            A798MHTrabMeno = P009D2_A798MHTrabMeno[0] ;
            A799MHLTarde = P009D2_A799MHLTarde[0] ;
            A800MHRetAnter = P009D2_A800MHRetAnter[0] ;
            A801MCntLTarde = P009D2_A801MCntLTarde[0] ;
            A802MCntRAnter = P009D2_A802MCntRAnter[0] ;
            A1332MarHsDPT = P009D2_A1332MarHsDPT[0] ;
            A1333MarHsHDE = P009D2_A1333MarHsHDE[0] ;
            A395GHId = P009D2_A395GHId[0] ;
            n395GHId = P009D2_n395GHId[0] ;
            A84FunApeNom = P009D2_A84FunApeNom[0] ;
            // Compares date parts only, so rows with the same day but different times count as one
            // date and the progress message is rebuilt only when the day changes.
            if ( DateTimeUtil.ResetTime( A780MarFecha ) != DateTimeUtil.ResetTime( AV54MarFechaAnt ) )
            {
               Gx_msg = "Calculando horas, fecha " + context.localUtil.Format( A780MarFecha, "99/99/99")+" ...";
               AV54MarFechaAnt = A780MarFecha;
            }
            // Date-part check against the requested range, inclusive at both ends: a start of
            // 18:00 and a mark at 08:00 on the same day still pass because both are reset to
            // midnight. Rows outside the range skip the calculation but are still written back
            // below with the values they were read with.
            if ( (DateTimeUtil.ResetTime(A780MarFecha)>=DateTimeUtil.ResetTime( AV8FecDesde ) ) && (DateTimeUtil.ResetTime(A780MarFecha)<=DateTimeUtil.ResetTime( AV9Fechasta )) )
            {
               // Copies the employee id and name into AV fields, because S121 builds its message
               // from these.
               AV12FunId = A81FunId ;
               AV43FunApeNom = A84FunApeNom ;
               // pfiltraid decides from the employee and the TraId range whether the row is
               // processed; only AV53LugarOk equal to 1 lets it through.
               new pfiltraid(context ).execute(  AV12FunId,  AV51TraIdDesde,  AV52TraIdHasta, out  AV53LugarOk) ;
               if ( AV53LugarOk == 1 )
               {
                  AV50Llave = 1;
                  // Reads the schedule for the employee, date and jornada number into
                  // AV57SDTCronograma, which pcalcho1 then combines with the four mark times to
                  // fill AV72sdtCalculoHoras.
                  new pleecronograma(context ).execute(  AV12FunId,  "",  A780MarFecha,  0,  A1107MarNroJorn, out  AV57SDTCronograma, out  AV31encontro) ;
                  new pcalcho1(context ).execute(  AV12FunId,  A780MarFecha,  A1107MarNroJorn,  A781MarHIng1,  A783MarHIng2,  A782MarHSal1,  A784MarHSal2,  AV57SDTCronograma, out  AV72sdtCalculoHoras) ;
                  // Schedule fields go to the MH columns of the row and result fields to the Mar
                  // columns, replacing what was read before the row is written back.
                  A804MHMid = AV57SDTCronograma.gxTpr_Hmid ;
                  A803MHExtAut = AV57SDTCronograma.gxTpr_Hmhsextrasaut ;
                  A805MCntHsDiar = AV57SDTCronograma.gxTpr_Hmcanthsdiarias ;
                  A806MHEnt1 = AV57SDTCronograma.gxTpr_Hmhing1 ;
                  A807MHEnt2 = AV57SDTCronograma.gxTpr_Hmhing2 ;
                  A808MHSal1 = AV57SDTCronograma.gxTpr_Hmhsal1 ;
                  A809MHSal2 = AV57SDTCronograma.gxTpr_Hmhsal2 ;
                  A1372MarObserva = StringUtil.Trim( AV57SDTCronograma.gxTpr_Croobservaciones) ;
                  // Clearing the null flag makes cursor 1 store the trimmed observation as a
                  // value, even when the trim leaves it empty.
                  n1372MarObserva = false ;
                  A785MarHsNorma = AV72sdtCalculoHoras.gxTpr_Marhsnormales ;
                  A787MarHsNoctu = AV72sdtCalculoHoras.gxTpr_Marhsnocturnas ;
                  A786MarHsExtra = AV72sdtCalculoHoras.gxTpr_Marhsextras ;
                  A788MarHsExtNo = AV72sdtCalculoHoras.gxTpr_Marhsextnocturnas ;
                  A791MarHsFalta = AV72sdtCalculoHoras.gxTpr_Marhsfaltadas ;
                  A790MarDiaFalt = AV72sdtCalculoHoras.gxTpr_Mardiafaltado ;
                  A789MarJornalT = AV72sdtCalculoHoras.gxTpr_Marjornaltra ;
                  A792MarCntLT = AV72sdtCalculoHoras.gxTpr_Marcntlt ;
                  A793MarMinLT = AV72sdtCalculoHoras.gxTpr_Marminlt ;
                  A795MHTotTraba = AV72sdtCalculoHoras.gxTpr_Mhtottrabajado ;
                  A796MHDescanso = AV72sdtCalculoHoras.gxTpr_Mhdescanso ;
                  A797MHTrabMas = AV72sdtCalculoHoras.gxTpr_Mhtrabmas ;
                  A798MHTrabMeno = AV72sdtCalculoHoras.gxTpr_Mhtrabmenos ;
                  A799MHLTarde = AV72sdtCalculoHoras.gxTpr_Mhltarde ;
                  A800MHRetAnter = AV72sdtCalculoHoras.gxTpr_Mhretanterior ;
                  A801MCntLTarde = AV72sdtCalculoHoras.gxTpr_Mcntltarde ;
                  A802MCntRAnter = AV72sdtCalculoHoras.gxTpr_Mcntranterior ;
                  A1332MarHsDPT = AV72sdtCalculoHoras.gxTpr_Marhsdpt ;
                  A1333MarHsHDE = AV72sdtCalculoHoras.gxTpr_Marhshde ;
                  // The message collections are 1-based: the loop runs from 1 to Count inclusive,
                  // so a count of 3 shows items 1, 2 and 3, and a count of 0 skips the loop.
                  AV73i = 1;
                  while ( AV73i <= AV72sdtCalculoHoras.gxTpr_Avisos.Count )
                  {
                     Gx_msg = AV72sdtCalculoHoras.gxTpr_Avisos.GetString(AV73i);
                     /* Execute user subroutine: 'DISPLAYMESSAGES' */
                     S131 ();
                     // If the subroutine asked to stop, the open cursor is closed and cleanup
                     // commits before leaving.
                     if ( returnInSub )
                     {
                        pr_default.close(0);
                        cleanup();
                        return;
                     }
                     AV73i = (int)(AV73i+1);
                  }
                  AV73i = 1;
                  while ( AV73i <= AV72sdtCalculoHoras.gxTpr_Errores.Count )
                  {
                     Gx_msg = AV72sdtCalculoHoras.gxTpr_Errores.GetString(AV73i);
                     /* Execute user subroutine: 'DISPLAYMESSAGES' */
                     S111 ();
                     if ( returnInSub )
                     {
                        pr_default.close(0);
                        cleanup();
                        return;
                     }
                     AV73i = (int)(AV73i+1);
                  }
               }
            }
            /* Using cursor P009D3 */
            pr_default.execute(1, new Object[] {A804MHMid, A803MHExtAut, A805MCntHsDiar, A806MHEnt1, A807MHEnt2, A808MHSal1, A809MHSal2, n1372MarObserva, A1372MarObserva, A785MarHsNorma, A787MarHsNoctu, A786MarHsExtra, A788MarHsExtNo, A791MarHsFalta, A790MarDiaFalt, A789MarJornalT, A792MarCntLT, A793MarMinLT, A795MHTotTraba, A796MHDescanso, A797MHTrabMas, A798MHTrabMeno, A799MHLTarde, A800MHRetAnter, A801MCntLTarde, A802MCntRAnter, A1332MarHsDPT, A1333MarHsHDE, A780MarFecha, A81FunId, A1107MarNroJorn});
            pr_default.close(1);
            // Marks the Marcas table as changed in the smart cache so later cached reads see the
            // new values.
            dsDefault.SmartCacheProvider.SetUpdated("Marcas") ;
            // Advances cursor 0 after the write so the next pass sees the following row.
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // No row passed the filters: the caller gets errores set to "S" and the file gets one
         // explanatory line.
         if ( AV50Llave == 0 )
         {
            AV10errores = "S" ;
            Gx_msg = "No hay cronogramas ni marcas para el período seleccionado";
            new vgrabatxt(context ).execute(  AV15arch,  Gx_msg) ;
            cleanup();
            if (true) return;
         }
         cleanup();
      }

      /// <summary>
      /// Error path: writes the message through S121, then sets the errores flag to "S".
      /// </summary>
      protected void S111( )
      {
         returnInSub = false;
         /* Execute user subroutine: 'SHOWMESSAGE' */
         S121 ();
         if (returnInSub) return;
         AV10errores = "S" ;
      }

      /// <summary>
      /// Warning path: same as S111 but sets the avisos flag instead.
      /// </summary>
      protected void S131( )
      {
         returnInSub = false;
         /* Execute user subroutine: 'SHOWMESSAGE' */
         S121 ();
         if (returnInSub) return;
         AV32avisos = "S" ;
      }

      /// <summary>
      /// Appends the employee number, name, row date and jornada number to Gx_msg, then adds the
      /// line to the AV15arch file; for employee 12 the text gains ". Funcionario: 12 " followed by
      /// the trimmed name.
      /// </summary>
      protected void S121( )
      {
         returnInSub = false;
         Gx_msg = Gx_msg + ". Funcionario: " + StringUtil.Trim( StringUtil.Str( (decimal)(AV12FunId), 10, 0)) + " " + StringUtil.Trim( AV43FunApeNom) + ", Fecha: " + context.localUtil.Format( A780MarFecha, "99/99/99") + ", Jornada: " + StringUtil.Trim( StringUtil.Str( (decimal)(A1107MarNroJorn), 10, 0));
         new vgrabatxt(context ).execute(  AV15arch,  Gx_msg) ;
      }

      /// <summary>
      /// Commits the work on pr_default, closes connections only for a standalone instance, then
      /// ends through ExitApp; every normal return from executePrivate passes through here.
      /// </summary>
      public override void cleanup( )
      {
         context.CommitDataStores( "pcalculohoras",pr_default);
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
      /// Resets the working fields and builds pr_default. The cursor 0 buffers are handed over in
      /// the same order in which they are copied into the A fields, and cursor 1 has no output
      /// buffers.
      /// </summary>
      public override void initialize( )
      {
         GXt_char1 = "";
         GXt_char2 = "";
         GXt_char3 = "";
         GXt_char4 = "";
         AV54MarFechaAnt = DateTime.MinValue;
         scmdbuf = "";
         A395GHId = "";
         A780MarFecha = DateTime.MinValue;
         P009D2_A395GHId = new string[] {""} ;
         P009D2_n395GHId = new bool[] {false} ;
         P009D2_A81FunId = new int[1] ;
         P009D2_A780MarFecha = new DateTime[] {DateTime.MinValue} ;
         P009D2_A84FunApeNom = new string[] {""} ;
         P009D2_A1107MarNroJorn = new short[1] ;
         P009D2_A781MarHIng1 = new decimal[1] ;
         P009D2_A783MarHIng2 = new decimal[1] ;
         P009D2_A782MarHSal1 = new decimal[1] ;
         P009D2_A784MarHSal2 = new decimal[1] ;
         P009D2_A804MHMid = new short[1] ;
         P009D2_A803MHExtAut = new decimal[1] ;
         P009D2_A805MCntHsDiar = new decimal[1] ;
         P009D2_A806MHEnt1 = new decimal[1] ;
         P009D2_A807MHEnt2 = new decimal[1] ;
         P009D2_A808MHSal1 = new decimal[1] ;
         P009D2_A809MHSal2 = new decimal[1] ;
         P009D2_A1372MarObserva = new string[] {""} ;
         P009D2_n1372MarObserva = new bool[] {false} ;
         P009D2_A785MarHsNorma = new decimal[1] ;
         P009D2_A787MarHsNoctu = new decimal[1] ;
         P009D2_A786MarHsExtra = new decimal[1] ;
         P009D2_A788MarHsExtNo = new decimal[1] ;
         P009D2_A791MarHsFalta = new decimal[1] ;
         P009D2_A790MarDiaFalt = new short[1] ;
         P009D2_A789MarJornalT = new short[1] ;
         P009D2_A792MarCntLT = new short[1] ;
         P009D2_A793MarMinLT = new decimal[1] ;
         P009D2_A795MHTotTraba = new decimal[1] ;
         P009D2_A796MHDescanso = new decimal[1] ;
         P009D2_A797MHTrabMas = new decimal[1] ;
         P009D2_A798MHTrabMeno = new decimal[1] ;
         P009D2_A799MHLTarde = new decimal[1] ;
         P009D2_A800MHRetAnter = new decimal[1] ;
         P009D2_A801MCntLTarde = new short[1] ;
         P009D2_A802MCntRAnter = new short[1] ;
         P009D2_A1332MarHsDPT = new decimal[1] ;
         P009D2_A1333MarHsHDE = new decimal[1] ;
         A84FunApeNom = "";
         A1372MarObserva = "";
         Gx_msg = "";
         AV43FunApeNom = "";
         AV57SDTCronograma = new SdtSDTCronograma(context);
         AV31encontro = "";
         AV72sdtCalculoHoras = new SdtsdtCalculoHoras(context);
         pr_default = new DataStoreProvider(context, new pcalculohoras__default(),
            new Object[][] {
                new Object[] {
               P009D2_A395GHId, P009D2_n395GHId, P009D2_A81FunId, P009D2_A780MarFecha, P009D2_A84FunApeNom, P009D2_A1107MarNroJorn, P009D2_A781MarHIng1, P009D2_A783MarHIng2, P009D2_A782MarHSal1, P009D2_A784MarHSal2,
               P009D2_A804MHMid, P009D2_A803MHExtAut, P009D2_A805MCntHsDiar, P009D2_A806MHEnt1, P009D2_A807MHEnt2, P009D2_A808MHSal1, P009D2_A809MHSal2, P009D2_A1372MarObserva, P009D2_n1372MarObserva, P009D2_A785MarHsNorma,
               P009D2_A787MarHsNoctu, P009D2_A786MarHsExtra, P009D2_A788MarHsExtNo, P009D2_A791MarHsFalta, P009D2_A790MarDiaFalt, P009D2_A789MarJornalT, P009D2_A792MarCntLT, P009D2_A793MarMinLT, P009D2_A795MHTotTraba, P009D2_A796MHDescanso,
               P009D2_A797MHTrabMas, P009D2_A798MHTrabMeno, P009D2_A799MHLTarde, P009D2_A800MHRetAnter, P009D2_A801MCntLTarde, P009D2_A802MCntRAnter, P009D2_A1332MarHsDPT, P009D2_A1333MarHsHDE
               }
               , new Object[] {
               }
            }
         );
         // Clears the context error code before the run starts.
         context.Gx_err = 0;
      }

      private short AV51TraIdDesde ;
      private short AV52TraIdHasta ;
      /// <summary>
      /// Set to 1 once any row is processed; checked after the loop.
      /// </summary>
      private short AV50Llave ;
      private short A1107MarNroJorn ;
      private short A804MHMid ;
      private short A790MarDiaFalt ;
      private short A789MarJornalT ;
      private short A792MarCntLT ;
      private short A801MCntLTarde ;
      private short A802MCntRAnter ;
      private short AV53LugarOk ;
      private int AV44FunIdDesde ;
      private int AV45FunIdHas ;
      private int A81FunId ;
      private int AV12FunId ;
      private int AV73i ;
      private decimal A781MarHIng1 ;
      private decimal A783MarHIng2 ;
      private decimal A782MarHSal1 ;
      private decimal A784MarHSal2 ;
      private decimal A803MHExtAut ;
      private decimal A805MCntHsDiar ;
      private decimal A806MHEnt1 ;
      private decimal A807MHEnt2 ;
      private decimal A808MHSal1 ;
      private decimal A809MHSal2 ;
      private decimal A785MarHsNorma ;
      private decimal A787MarHsNoctu ;
      private decimal A786MarHsExtra ;
      private decimal A788MarHsExtNo ;
      private decimal A791MarHsFalta ;
      private decimal A793MarMinLT ;
      private decimal A795MHTotTraba ;
      private decimal A796MHDescanso ;
      private decimal A797MHTrabMas ;
      private decimal A798MHTrabMeno ;
      private decimal A799MHLTarde ;
      private decimal A800MHRetAnter ;
      private decimal A1332MarHsDPT ;
      private decimal A1333MarHsHDE ;
      private string AV46GhIdDesde ;
      private string AV47GhIdHasta ;
      private string AV15arch ;
      private string AV10errores ;
      private string AV32avisos ;
      private string GXt_char1 ;
      private string GXt_char2 ;
      private string GXt_char3 ;
      private string GXt_char4 ;
      private string scmdbuf ;
      private string A395GHId ;
      private string A84FunApeNom ;
      private string A1372MarObserva ;
      private string Gx_msg ;
      private string AV43FunApeNom ;
      private string AV31encontro ;
      private DateTime AV8FecDesde ;
      private DateTime AV9Fechasta ;
      /// <summary>
      /// Date of the previous row, used only to detect a change of day.
      /// </summary>
      private DateTime AV54MarFechaAnt ;
      private DateTime A780MarFecha ;
      /// <summary>
      /// Null indicator for GHId, filled from the cursor together with its value.
      /// </summary>
      private bool n395GHId ;
      /// <summary>
      /// Null indicator for the observation column, passed to cursor 1 alongside the value.
      /// </summary>
      private bool n1372MarObserva ;
      /// <summary>
      /// Checked after each subroutine call; when true, executePrivate closes the cursor, runs
      /// cleanup and returns.
      /// </summary>
      private bool returnInSub ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private DateTime aP0_FecDesde ;
      private DateTime aP1_Fechasta ;
      private int aP2_FunIdDesde ;
      private int aP3_FunIdHas ;
      private string aP4_GhIdDesde ;
      private string aP5_GhIdHasta ;
      private short aP6_TraIdDesde ;
      private short aP7_TraIdHasta ;
      private string aP8_arch ;
      private string aP9_errores ;
      private string aP10_avisos ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers that pr_default fills with the current row of cursor 0.
      /// </summary>
      private string[] P009D2_A395GHId ;
      private bool[] P009D2_n395GHId ;
      private int[] P009D2_A81FunId ;
      private DateTime[] P009D2_A780MarFecha ;
      private string[] P009D2_A84FunApeNom ;
      private short[] P009D2_A1107MarNroJorn ;
      private decimal[] P009D2_A781MarHIng1 ;
      private decimal[] P009D2_A783MarHIng2 ;
      private decimal[] P009D2_A782MarHSal1 ;
      private decimal[] P009D2_A784MarHSal2 ;
      private short[] P009D2_A804MHMid ;
      private decimal[] P009D2_A803MHExtAut ;
      private decimal[] P009D2_A805MCntHsDiar ;
      private decimal[] P009D2_A806MHEnt1 ;
      private decimal[] P009D2_A807MHEnt2 ;
      private decimal[] P009D2_A808MHSal1 ;
      private decimal[] P009D2_A809MHSal2 ;
      private string[] P009D2_A1372MarObserva ;
      private bool[] P009D2_n1372MarObserva ;
      private decimal[] P009D2_A785MarHsNorma ;
      private decimal[] P009D2_A787MarHsNoctu ;
      private decimal[] P009D2_A786MarHsExtra ;
      private decimal[] P009D2_A788MarHsExtNo ;
      private decimal[] P009D2_A791MarHsFalta ;
      private short[] P009D2_A790MarDiaFalt ;
      private short[] P009D2_A789MarJornalT ;
      private short[] P009D2_A792MarCntLT ;
      private decimal[] P009D2_A793MarMinLT ;
      private decimal[] P009D2_A795MHTotTraba ;
      private decimal[] P009D2_A796MHDescanso ;
      private decimal[] P009D2_A797MHTrabMas ;
      private decimal[] P009D2_A798MHTrabMeno ;
      private decimal[] P009D2_A799MHLTarde ;
      private decimal[] P009D2_A800MHRetAnter ;
      private short[] P009D2_A801MCntLTarde ;
      private short[] P009D2_A802MCntRAnter ;
      private decimal[] P009D2_A1332MarHsDPT ;
      private decimal[] P009D2_A1333MarHsHDE ;
      private SdtSDTCronograma AV57SDTCronograma ;
      private SdtsdtCalculoHoras AV72sdtCalculoHoras ;
   }

}
