/*
 * Checks historic accumulators: per-employee sums of past Historia lines and, for pusarach, of the
 * WLiquida lines of the liquidation in progress. The first test runs pcargaach over a #temp report
 * table on a GeneXus context, then prencolach to name its columns. The others call pusarach
 * through Usarach, whose hist and histCC arrays hold accumulator N at index N−1, so accumulator 3
 * is read from hist[2]. Each test seeds AcumHL, TipLiqui, Concept and Concept1 to tie concepts to
 * accumulators before inserting amounts.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Programs;
using Xunit;

namespace PlanCapacitacion.Tests
{
   public class HistoricAccumulatorTests : Db
   {
      /// <summary>
      /// Raises dated after this ACH date do not count; the 3% of 2024-07-01 is left out of the
      /// expected 1122.
      /// </summary>
      static readonly DateTime FechaACH = new DateTime(2024, 6, 30);

      /* pusarach as pcargaach calls it (after papoimponibles), with the liquidation's line, type and warnings file. */
      decimal[] Usarach( int funId, DateTime fecReco, short aumId, short wId, string tlId, decimal coti, out decimal[] histCC, out string cancela, bool aguinaldo = true )
      {
         // Without the bonus, ini is DateTime.MinValue and agui is 'N'. With it, the window runs
         // from 2023-12-01 to 2024-05-31.
         DateTime plfch = FechaACH, ini = aguinaldo ? new DateTime(2023, 12, 1) : DateTime.MinValue, fin = new DateTime(2024, 5, 31);
         decimal[] hist = new decimal[99];
         histCC = new decimal[99];
         var montep = new decimal[99][];
         var irpf = new decimal[99][];
         var irnr = new decimal[99][];
         for ( int i = 0; i < 99; i++ ) { montep[i] = new decimal[2]; irpf[i] = new decimal[2]; irnr[i] = new decimal[2]; }
         // papoimponibles must run first: it fills the two-slot montep and irpf rows that pusarach
         // uses for the taxed share of contributions.
         new papoimponibles().execute(ref montep, ref irpf, ref irnr);
         // The single ope variable is passed by reference three times, so all three parameters
         // share one storage location.
         string agui = aguinaldo ? "S" : "N", movCC = "", funCC = "", movRef = "", funRef = "", ope = "", avisos = Path.Combine(Folder, "avisos.txt");
         short movCar = 0, funCar = 0, hal = 0;
         string adelanto = "";
         cancela = "";
         new pusarach().execute(ref plfch, ref coti, ref wId, ref funId, ref fecReco, ref aumId, ref agui, ref ini, ref fin, ref hist, ref histCC,
            ref movCC, ref movCar, ref funCC, ref funCar, ref movRef, ref funRef, ref ope, ref ope, ref ope, ref hal, ref tlId, ref adelanto,
            ref montep, ref irpf, ref avisos, ref cancela);
         return hist;
      }

      [Fact]
      public void Pcargaach_SumsTheHistoryIntoTheAchColumnsAndPrencolachNamesThem( )
      {
         // Concept 11 is in foreign currency (ConMonExt 'S'). Its HImpME amounts are converted at
         // the rate 40 passed to pcargaach, so 100 counts as 4000 instead of its HMovImp 3900.
         Sql(@"INSERT INTO AcumHL VALUES ('H', 1, 'Sueldos', 'I', 'C', 1, 12, '', '', 'S');
               INSERT INTO TipLiqui VALUES ('M', 'N', 0);
               INSERT INTO Concept (ConId, ConClase, ConMonExt, ConPorGra, ConAcuHis, AporId) VALUES (10, '', 'N', 0, 'S', 0), (11, '', 'S', 0, 'S', 0);
               INSERT INTO Concept1 VALUES (10, 'H', 1, 'S', 0), (11, 'H', 1, 'S', 0);
               INSERT INTO Historia (FunId, HPLFch, HCorLiq, HCorLin, TLId, HConId, HMovImp, HImpME) VALUES
                 (1, '2022-12-31', 1, 1, 'M', 10, 900, 0), (1, '2023-03-31', 2, 1, 'M', 10, 1000, 0),
                 (1, '2023-11-30', 3, 1, 'M', 11, 3900, 100), (1, '2024-02-29', 4, 1, 'M', 10, 1200, 0),
                 (1, '2024-07-31', 5, 1, 'M', 10, 1300, 0), (2, '2023-05-31', 2, 2, 'M', 10, 700, 0),
                 (2, '2023-06-30', 6, 1, 'M', 10, 800, 0), (2, '2024-05-31', 7, 1, 'M', 11, 1950, 50);");
         var context = new GxContext();
         // The session's "global" XML names the base "PlanCapacitacion", matching the database
         // file that Db builds.
         context.GetSession().Set("global", new SdtsdtGlobal(context) { gxTpr_Base = "PlanCapacitacion" }.ToXml(false, false, "sdtGlobal", ""));
         // The report table holds each employee's recognition date and raise id, plus zero ACH1
         // and ACHCC1 columns for pcargaach to fill. IDENTITY numbers the rows in Id.
         Run(context, "SELECT CARGOSFU.FunId,CARGOSFU.FunAl as ACHFunAL,FunFecReco as ACHFunFecReco,AumId as ACHAumId,0 AS ACH1,0 AS ACHCC1,IDENTITY(bigint,1,1) AS Id INTO #GenInf01"
            + " FROM (SELECT 1 AS FunId, 0 AS FunAl, '20150301' AS FunFecReco, 1 AS AumId UNION ALL SELECT 2, 0, '20230601', 1) CARGOSFU");
         string[] vecCamDes = { "FunId", "ACH1", "ACHCC1" };
         // Rate 40, the window 2023-12-01 to 2024-05-31, and 3 as the count of vecCamDes entries.
         new pcargaach(context).execute("#GenInf01", FechaACH, 40, new DateTime(2023, 12, 1), new DateTime(2024, 5, 31), vecCamDes, 3, "");
         new prencolach(context).execute("#GenInf01", ref vecCamDes, 3);
         // #GenInf01 lives only on the context's connection, so it is copied to a regular table
         // that Scalar's own connection can read.
         Run(context, "SELECT * INTO ACHResult FROM #GenInf01");

         Assert.Equal(new[] { "FunId", "Sueldos (anterior)", "Sueldos (corriente)" }, vecCamDes);
         // 2023: 1000 + 100 dollars at 40; 2024: 1200; 2022 and after June 2024 left out.
         Assert.Equal("5000.00|1200.00", Scalar("SELECT printf('%.2f|%.2f', [Sueldos (anterior)], [Sueldos (corriente)]) FROM ACHResult WHERE FunId = 1"));
         // Employee 2 counts from its recognition date (2023-06-01) on.
         Assert.Equal("800.00|2000.00", Scalar("SELECT printf('%.2f|%.2f', [Sueldos (anterior)], [Sueldos (corriente)]) FROM ACHResult WHERE FunId = 2"));
      }

      [Fact]
      public void Pusarach_AppliesTheRaisesAfterEachHistoryDate( )
      {
         Sql(@"INSERT INTO AcumHL VALUES ('H', 3, 'Base con aumentos', 'A', 'L', 12, 1, '', '', 'S'), ('H', 4, 'Base aumento 2', '2', 'L', 12, 1, '', '', 'S');
               INSERT INTO TipLiqui VALUES ('M', 'N', 0);
               INSERT INTO Concept (ConId, ConClase, ConMonExt, ConPorGra, ConAcuHis, AporId) VALUES (20, '', 'N', 0, 'S', 0);
               INSERT INTO Concept1 VALUES (20, 'H', 3, 'S', 0), (20, 'H', 4, 'R', 0);
               INSERT INTO Historia (FunId, HPLFch, HCorLiq, HCorLin, TLId, HConId, HMovImp) VALUES
                 (1, '2023-09-30', 1, 1, 'M', 20, 1000), (1, '2024-04-30', 2, 1, 'M', 20, 500);
               INSERT INTO Aumento1 VALUES (1, '2023-09-30', 5), (1, '2024-01-01', 10), (1, '2024-07-01', 3), (2, '2024-02-01', 20);
               INSERT INTO AumentF VALUES (1, 0, '2024-03-01', 2), (1, 1, '2024-03-01', 50);");
         decimal[] histCC;
         string cancela;
         decimal[] hist = Usarach(1, new DateTime(2015, 3, 1), 1, 0, "", 0, out histCC, out cancela);
         // 1000 raised 10% (2024-01-01) then 2% (own raise, job 0); 500 has no raise after it.
         Assert.Equal(1122m + 500m, hist[2]);
         Assert.Equal(hist[2], histCC[2]);
         // Content '2' takes general raise 2 (20%), and 'R' subtracts.
         Assert.Equal(-(1224m + 500m), hist[3]);
         Assert.Equal("", cancela);
      }

      [Fact]
      public void Pusarach_TakesTheTaxedShareOfTheContributions( )
      {
         Sql(@"INSERT INTO AcumHL VALUES ('H', 6, 'Gravado', 'I', 'L', 12, 1, '', '', 'S');
               INSERT INTO TipLiqui VALUES ('M', 'N', 0);
               INSERT INTO Concept (ConId, ConClase, ConMonExt, ConPorGra, ConAcuHis, AporId) VALUES (50, 'M', 'N', 0, '', 0), (51, 'I', 'N', 0, '', 0), (40, '', 'N', 50, 'S', 1), (41, '', 'N', 50, 'S', 2);
               INSERT INTO Aporte1 VALUES (1, 50, 60), (2, 51, 80);
               INSERT INTO Concept1 VALUES (40, 'H', 6, 'G', 0), (41, 'H', 6, 'G', 0);
               INSERT INTO Historia (FunId, HPLFch, HCorLiq, HCorLin, TLId, HConId, HMovImp) VALUES
                 (1, '2024-01-31', 1, 1, 'M', 40, 1000), (1, '2024-01-31', 1, 2, 'M', 41, 1000);");
         decimal[] histCC;
         string cancela;
         decimal[] hist = Usarach(1, new DateTime(2015, 3, 1), 1, 0, "", 0, out histCC, out cancela);
         // Half of each amount is taxed; of that, 60% by the pension contribution (1) and, without one, 80% by IRPF (2).
         Assert.Equal(300m + 400m, hist[5]);
      }

      [Fact]
      public void Pusarach_CountsQuantitiesWithTheirSignsUpToTheCurrentLine( )
      {
         Sql(@"INSERT INTO AcumHL VALUES ('H', 5, 'Horas', 'C', 'L', 0, 0, '', '', 'N');
               INSERT INTO TipLiqui VALUES ('M', 'N', 0), ('V', 'N', 1);
               INSERT INTO HisLiq VALUES (7, 'M'), (8, 'V');
               INSERT INTO Concept (ConId, ConClase, ConMonExt, ConPorGra, ConAcuHis, AporId) VALUES (30, '', 'N', 0, 'S', 0);
               INSERT INTO Concept1 VALUES (30, 'H', 5, 'S', 0);
               INSERT INTO Historia (FunId, HPLFch, HCorLiq, HCorLin, TLId, HConId, HMovCantS) VALUES
                 (1, '2024-06-15', 7, 1, 'M', 30, 4), (1, '2024-06-20', 8, 1, 'V', 30, 6);
               INSERT INTO WLiquida (WId, WPrioridad, WConId, WConTipo, WConFracc, WCant, WImp, WConAcuHis, WTLId) VALUES
                 (1, 1, 30, 1, 0, 8, 1000, 'S', 'M'), (2, 2, 30, 1, 0, 3, -300, 'S', 'M'), (3, 3, 30, 3, 0, 2, 0, 'S', 'M'),
                 (4, 4, 30, 1, 0.60, 7.30, 500, 'S', 'M'), (5, 5, 30, 1, 0, 100, 100, 'S', 'M');");
         decimal[] histCC;
         string cancela;
         decimal[] hist = Usarach(1, new DateTime(2015, 3, 1), 1, 5, "M", 0, out histCC, out cancela);
         // History: 4 (type V does not count quantities). Lines before line 5: 8, -3 (negative amount),
         // -2 (no amount, deducting concept type), 7.30 in hours.minutes = 7.5.
         Assert.Equal(4m + 8m - 3m - 2m + 7.5m, hist[4]);
      }

      [Fact]
      public void Pusarach_LeavesOutTheBonusPeriodWhenNotAskedFor( )
      {
         Sql(@"INSERT INTO AcumHL VALUES ('H', 2, 'Aguinaldo', 'I', 'A', 0, 0, '', '', 'N');
               INSERT INTO TipLiqui VALUES ('M', 'N', 0);
               INSERT INTO Concept (ConId, ConClase, ConMonExt, ConPorGra, ConAcuHis, AporId) VALUES (30, '', 'N', 0, 'S', 0);
               INSERT INTO Concept1 VALUES (30, 'H', 2, 'S', 0);
               INSERT INTO Historia (FunId, HPLFch, HCorLiq, HCorLin, TLId, HConId, HMovImp) VALUES (1, '2024-01-31', 1, 1, 'M', 30, 400);
               INSERT INTO WLiquida (WId, WPrioridad, WConId, WConTipo, WImp, WConAcuHis, WTLId) VALUES (1, 1, 30, 1, 1000, 'S', 'M');");
         decimal[] histCC;
         string cancela;
         decimal[] hist = Usarach(1, new DateTime(2015, 3, 1), 1, 0, "M", 0, out histCC, out cancela, false);
         // Neither the history nor the current liquidation's line, and no period of the bonus needed.
         Assert.Equal("", cancela);
         Assert.Equal(0m, hist[1]);
      }

      [Fact]
      public void Pusarach_WarnsOfAForeignCurrencyConceptWithoutExchangeRate( )
      {
         Sql(@"INSERT INTO AcumHL VALUES ('H', 1, 'Sueldos', 'I', 'C', 1, 12, '', '', 'S');
               INSERT INTO TipLiqui VALUES ('M', 'N', 0);
               INSERT INTO Concept (ConId, ConClase, ConMonExt, ConPorGra, ConAcuHis, AporId) VALUES (11, '', 'S', 0, 'S', 0);
               INSERT INTO Concept1 VALUES (11, 'H', 1, 'S', 0);
               INSERT INTO Historia (FunId, HPLFch, HCorLiq, HCorLin, TLId, HConId, HMovImp, HImpME) VALUES (1, '2023-11-30', 3, 1, 'M', 11, 3900, 100);");
         decimal[] histCC;
         string cancela;
         Usarach(1, new DateTime(2015, 3, 1), 1, 0, "", 0, out histCC, out cancela);
         // With coti 0 there is no exchange rate, so cancela becomes 'S'. The warning is written
         // to avisos.txt in code page 1252, which is how it is read back.
         Assert.Equal("S", cancela);
         Assert.Contains("concepto 11 acumulado en el acumulador histórico 1 es en moneda extranjera", File.ReadAllText(Path.Combine(Folder, "avisos.txt"), System.Text.Encoding.GetEncoding(1252)));
      }
   }
}
