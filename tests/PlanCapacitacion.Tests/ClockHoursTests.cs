/*
 * Checks the clock-mark procedures against the per-test database. The constructor seeds one
 * employee and schedule, and Mark writes a day's marks for that employee. Marcas reads chosen
 * columns back as one token per day, so one assertion compares a whole week. The first four tests
 * run procedures over the Marcas table and inspect the rows they leave. The last three call
 * pcalcho1 directly through Calcho1, which supplies the schedule in memory instead of from
 * Horarios.
 */
using System;
using System.IO;
using GeneXus.Programs;
using Xunit;

namespace PlanCapacitacion.Tests
{
   public class ClockHoursTests : Db
   {
      /* Employee 1, group G1, schedule 1: Monday to Friday 08:00-12:00 and 13:00-17:00, 8 hours, 2 extra authorised. */
      public ClockHoursTests( )
      {
         // The five Horarios rows use HMDia 2 to 6 for the working days named above. In the week
         // starting Monday 2024-05-06, the 6th to the 10th are therefore scheduled and Saturday
         // the 11th is not.
         Sql("INSERT INTO Funciona (FunId, FunApeNom, FunNom1, GHId, HorTraId) VALUES (1, 'Pérez, Ana', 'Ana', 'G1', 1);" +
             "INSERT INTO GruposHo VALUES ('G1', 0);" +
             "INSERT INTO Horarios (HorId, HMDia, HMNroJorn, HMHIng1, HMHSal1, HMHIng2, HMHSal2, HMCantHs, HMHsExtAut) VALUES " +
             "(1,2,1,8,12,13,17,8,2), (1,3,1,8,12,13,17,8,2), (1,4,1,8,12,13,17,8,2), (1,5,1,8,12,13,17,8,2), (1,6,1,8,12,13,17,8,2)");
      }

      /// <summary>
      /// Always writes employee 1, shift 1. Times are hours.minutes decimals: 8.15 is 08:15, as the
      /// 15 late minutes expected later show. FormattableString.Invariant keeps the decimal point a
      /// '.' in the SQL under any culture.
      /// </summary>
      void Mark( string fecha, decimal ing1, decimal sal1, decimal ing2, decimal sal2 )
      {
         Sql(FormattableString.Invariant($"INSERT INTO Marcas (MarFecha, FunId, MarNroJorn, MarHIng1, MarHSal1, MarHIng2, MarHSal2) VALUES ('{fecha}', 1, 1, {ing1}, {sal1}, {ing2}, {sal2})"));
      }

      string Marcas( string columns )
      {
         // Builds one 'DD:value' token per row in date order, taking the day from characters 9-10
         // of the 'YYYY-MM-DD' date. A comma list of columns is joined with '/', so
         // 'MarHsNorma,MarMinLT' yields tokens like '07:8/0'.
         return Convert.ToString(Scalar("SELECT group_concat(r, ' ') FROM (SELECT substr(MarFecha, 9, 2) || ':' || " + columns.Replace(",", " || '/' || ") + " AS r FROM Marcas ORDER BY MarFecha)"));
      }

      [Fact]
      public void Psincronizamarcashorario_AddsScheduledDaysAndRemovesTheOthers( )
      {
         // Employee 1 gets holiday calendar 'A', where 2024-05-10 is a holiday; that is why Friday
         // drops out of the expected result.
         Sql("INSERT INTO CargosFu (FunId, FunAL, TraId, CalFerId) VALUES (1, 1, 5, 'A'); INSERT INTO CalFer1 VALUES ('A', '2024-05-10', 'Feriado')");
         Mark("2024-05-06", 8, 12, 13, 17);
         Mark("2024-05-10", 8, 12, 13, 17);
         Mark("2024-05-11", 9, 13, 0, 0);
         DateTime desde = new DateTime(2024, 5, 6), hasta = new DateTime(2024, 5, 12);
         int funDesde = 1, funHasta = 1;
         string tarDesde = "", tarHasta = "", ghDesde = "", ghHasta = "ZZZ";
         var proc = new psincronizamarcashorario();
         proc.execute(ref desde, ref hasta, ref funDesde, ref funHasta, ref tarDesde, ref tarHasta, ref ghDesde, ref ghHasta);
         // Tuesday to Thursday added empty; Friday a holiday and Saturday unscheduled, removed.
         Assert.Equal("06:8 07:0 08:0 09:0", Marcas("MarHIng1"));
         Assert.Contains("Controlando dias faltados, funcionario 1 ...", proc.context.GX_msglist);
      }

      [Fact]
      public void Psincronizamarcashorario_AsAFunctionTakesTheGroupsFromTheFirstOn( )
      {
         Mark("2024-05-11", 9, 13, 0, 0);
         DateTime desde = new DateTime(2024, 5, 6), hasta = new DateTime(2024, 5, 12);
         int funDesde = 1, funHasta = 1;
         string tarDesde = "", tarHasta = "", ghDesde = "";
         // executeUdp has no ghHasta, and with an empty ghDesde the expected rows show G1 still
         // selected. No holiday calendar is set here, so Friday is added as well.
         new psincronizamarcashorario().executeUdp(ref desde, ref hasta, ref funDesde, ref funHasta, ref tarDesde, ref tarHasta, ref ghDesde);
         Assert.Equal("06:0 07:0 08:0 09:0 10:0", Marcas("MarHIng1"));
      }

      [Fact]
      public void Pcalculohoras_WritesTheHoursAndLogsAnExitBeforeItsEntry( )
      {
         Mark("2024-05-06", 8, 12, 13, 17);
         Mark("2024-05-07", 8.15m, 12, 13, 17);
         Mark("2024-05-08", 0, 0, 0, 0);
         // The 8th has all-zero marks and counts as a missed day. The 9th has its exit (12) before
         // its entry (17), the case written to Errores.txt.
         Mark("2024-05-09", 17, 12, 0, 0);
         DateTime desde = new DateTime(2024, 5, 6), hasta = new DateTime(2024, 5, 10);
         int funDesde = 1, funHasta = 1;
         short traDesde = 0, traHasta = 999;
         // arch is a bare file name; because Db makes Folder the current directory, the error file
         // is read back from there.
         string ghDesde = "", ghHasta = "", arch = "Errores.txt", errores = "", avisos = "";
         new pcalculohoras().execute(ref desde, ref hasta, ref funDesde, ref funHasta, ref ghDesde, ref ghHasta, ref traDesde, ref traHasta, ref arch, ref errores, ref avisos);
         // normal / missed hours / late minutes / missed day / worked day
         Assert.Equal("06:8/0/0/0/1 07:7.75/0.25/15/0/1 08:0/8/0/1/0 09:0/0/0/0/0", Marcas("MarHsNorma,MarHsFalta,MarMinLT,MarDiaFalt,MarJornalT"));
         Assert.Equal("S", errores);
         Assert.Equal(new[] { "Marca con la salida anterior a la entrada. Funcionario: 1 Pérez, Ana, Fecha: 09/05/24, Jornada: 1" },
                      File.ReadAllLines(Path.Combine(Folder, "Errores.txt"), System.Text.Encoding.GetEncoding("Windows-1252")));
      }

      [Fact]
      public void Paplicafiltrofecha_RecalculatesOnlyTheRangesAfterTheClosingDate( )
      {
         // Marks on or before this closing date must stay untouched, even when a range in the
         // condition names them.
         Sql("INSERT INTO Parametr (ParTabla, ParParamet, ParIndice, ParValorFe) VALUES ('MARCAS', 'FCIERRE', 0, '2024-05-06')");
         Mark("2024-05-06", 8.30m, 12, 13, 17);
         Mark("2024-05-07", 8, 12, 13, 18);
         Mark("2024-05-09", 8, 12, 13, 17);
         Mark("2024-05-10", 8, 12, 13, 17);
         // The condition is comma-separated: a dd/MM/yy:dd/MM/yy range (7th to 9th) and a single
         // date (the 6th). The 7th, leaving at 18 against 17, gets 1 extra hour; the late 6th
         // keeps zeros because it is closed.
         string condicion = "07/05/24:09/05/24,06/05/24";
         new paplicafiltrofecha().execute(ref condicion);
         // the 6th, closed, and the 10th, out of the ranges, untouched
         Assert.Equal("06:0/0/0 07:8/0/1 09:8/0/0 10:0/0/0", Marcas("MarHsNorma,MarMinLT,MarHsExtra"));
      }

      /// <summary>
      /// Runs pcalcho1 for employee 1 on 2024-05-06, shift 1, with 8 daily hours and a 22-to-6
      /// night window. The caller's order is entry, exit, entry, exit, but execute takes both
      /// entries first and then both exits.
      /// </summary>
      SdtsdtCalculoHoras Calcho1( decimal ing1, decimal sal1, decimal ing2, decimal sal2, decimal hIng1, decimal hSal1, decimal hIng2, decimal hSal2, decimal extrasAut, string ghId = "G1" )
      {
         var cronograma = new SdtSDTCronograma(null) { gxTpr_Ghid = ghId, gxTpr_Hmhing1 = hIng1, gxTpr_Hmhsal1 = hSal1, gxTpr_Hmhing2 = hIng2, gxTpr_Hmhsal2 = hSal2,
                                                        gxTpr_Hmcanthsdiarias = 8, gxTpr_Hminihnoc = 22, gxTpr_Hmfinhnoc = 6, gxTpr_Hmhsextrasaut = extrasAut };
         SdtsdtCalculoHoras horas;
         new pcalcho1().execute(1, new DateTime(2024, 5, 6), 1, ing1, ing2, sal1, sal2, cronograma, out horas);
         return horas;
      }

      [Fact]
      public void Pcalcho1_SplitsNormalNightAndAuthorisedExtraHours( )
      {
         // 21:00-07:00 against 22:00-06:00: 8 night hours in the window, 2 outside; the day's 8 take the 2 day hours first.
         SdtsdtCalculoHoras h = Calcho1(21, 7, 0, 0, 22, 6, 0, 0, 2);
         Assert.Equal(new[] { 2m, 6m, 0m, 2m, 10m, 2m }, new[] { h.gxTpr_Marhsnormales, h.gxTpr_Marhsnocturnas, h.gxTpr_Marhsextras, h.gxTpr_Marhsextnocturnas, h.gxTpr_Mhtottrabajado, h.gxTpr_Mhtrabmas });
         // 3 hours past the day's 8, only 1 authorised; the rest between the shifts is 1 hour.
         h = Calcho1(8, 12, 13, 20, 8, 12, 13, 17, 1);
         Assert.Equal(new[] { 8m, 0m, 1m, 0m, 3m, 1m }, new[] { h.gxTpr_Marhsnormales, h.gxTpr_Marhsnocturnas, h.gxTpr_Marhsextras, h.gxTpr_Marhsextnocturnas, h.gxTpr_Mhtrabmas, h.gxTpr_Mhdescanso });
      }

      [Fact]
      public void Pcalcho1_CountsMissedDaysLateArrivalsAndEarlyLeaves( )
      {
         SdtsdtCalculoHoras h = Calcho1(0, 0, 0, 0, 8, 12, 13, 17, 0);
         Assert.Equal(new[] { 1, 0 }, new[] { (int)h.gxTpr_Mardiafaltado, h.gxTpr_Marjornaltra });
         Assert.Equal(8m, h.gxTpr_Marhsfaltadas);
         // late 10 minutes to each shift, leaving 30 minutes early from the second
         h = Calcho1(8.10m, 12, 13.10m, 16.30m, 8, 12, 13, 17, 0);
         Assert.Equal(new[] { 2, 2, 1 }, new[] { (int)h.gxTpr_Marcntlt, h.gxTpr_Mcntltarde, h.gxTpr_Mcntranterior });
         // Worked 3h50 + 3h20 = 7h10, which as a decimal is 7.1666 and is expected rounded to
         // 7.17. Late minutes add up to 10 + 10 = 20.
         Assert.Equal(new[] { 20m, 0.5m, 7.17m }, new[] { h.gxTpr_Marminlt, h.gxTpr_Mhretanterior, h.gxTpr_Marhsnormales });
      }

      [Fact]
      public void Pcalcho1_ErrorsOnIncompleteOrReversedMarksAndWarnsOfAnInactiveGroup( )
      {
         // The error collection is read from index 1; here only the first exit is missing.
         Assert.Equal("Marca incompleta, falta la entrada o la salida", Calcho1(8, 0, 0, 0, 8, 12, 13, 17, 0).gxTpr_Errores.GetString(1));
         Assert.Equal("Marca con la salida anterior a la entrada", Calcho1(8, 12, 17, 13, 8, 12, 13, 17, 0).gxTpr_Errores.GetString(1));
         // an overnight schedule lets the exit come before the entry
         Assert.Empty(Calcho1(22, 6, 0, 0, 22, 6, 0, 0, 0).gxTpr_Errores);
         Sql("UPDATE GruposHo SET GHInactivo = 1");
         SdtsdtCalculoHoras h = Calcho1(8, 12, 13, 17, 8, 12, 13, 17, 0);
         Assert.Equal(new[] { "El grupo horario G1 está inactivo" }, h.gxTpr_Avisos);
         // An inactive group only adds a warning; the hours are still computed.
         Assert.Equal(8m, h.gxTpr_Marhsnormales);
      }
   }
}
