/*
 * Checks the leave-day calculations. Escala sets CfRedLicen 0.5 and scale 1, which gives 20 days
 * from 0 years of seniority and 21 from 5. pcargadiaslicencia fills the leave columns of a #temp
 * report table on a GeneXus context. pcalclicencia is called directly through Calcular, which
 * packs its ten results and return code into one array for a single comparison.
 */
using System;
using System.Globalization;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Programs;
using Xunit;

namespace PlanCapacitacion.Tests
{
   public class LicenciaTests : Db
   {
      /// <summary>
      /// The order matches both the report columns and pcalclicencia's first ten outputs, so one
      /// list checks either.
      /// </summary>
      static readonly string[] Titulos = { "Licencia a gozar año anterior", "Licencia gozada año anterior", "Licencia no gozada año anter",
         "Licencia a liquidar año anter", "Licencia liquidada año anter", "Licencia no liquidada año ant", "Licencia a gozar año corriente",
         "Licencia a liquidar año corr", "Días trabajados año anterior", "Días trabajados año corriente" };

      void Escala( )
      {
         Sql("INSERT INTO Configur (CfId, CfRedLicen) VALUES (1, 0.5)");
         // Scale 2 has no rows; the last test uses it.
         Sql("INSERT INTO DiasLic VALUES (1, 0, 20); INSERT INTO DiasLic VALUES (1, 5, 21)");
      }

      decimal Valor( long id, string titulo )
      {
         // Column names were created upper-cased, so the title is upper-cased to match; the value
         // is read with the invariant culture.
         return Convert.ToDecimal(Scalar("SELECT [" + titulo.ToUpperInvariant() + "] FROM Resultado WHERE Id = " + id), CultureInfo.InvariantCulture);
      }

      [Fact]
      public void Pcargadiaslicencia_FillsEachLeaveColumnOfTheReport( )
      {
         Escala();
         Sql("INSERT INTO Parametr (ParTabla, ParParamet, ParIndice, ParValorNu) VALUES ('LICENCIA', 'ConGozada', 0, 50), ('LICENCIA', 'ConLiquida', 0, 51)");
         // Concept 50 is taken leave: 10 + 3 in 2024 make 13. The row of type '@' and the 2023 row
         // are left out.
         Sql("INSERT INTO Historia (FunId, HConId, HPLFch, TLId, HMovCantS) VALUES (7, 50, '2024-02-29', 'M', 10), (7, 50, '2024-03-31', 'M', 3), (7, 50, '2024-05-31', '@', 5), (7, 50, '2023-11-30', 'M', 4)");
         Sql("INSERT INTO Historia (FunId, HConId, HPLFch, TLId, HMovCantS) VALUES (7, 51, '2024-01-31', 'M', 10.5)");
         var context = new GxContext();
         /* As pwelteto extracts it (pconvfuncsaccesstosql upper-cases the titles); employee 7 twice, as a join repeats it. */
         string columnas = "";
         foreach ( string t in Titulos ) columnas += ", CAST(0 AS DECIMAL(9,2)) AS [" + t.ToUpperInvariant() + "]";
         Run(context, "SELECT FUNID, DILID, FUNDIASTRABAJOANUAL, FUNHRSDIARIAS, FUNFECBAJA, FUNFECRECONO, FUNMENJOR, 'X' AS [FUNCIONARIO]" + columnas
            + ", IDENTITY(bigint,1,1) AS Id INTO #GenInf01 FROM (SELECT 7 AS FunId, 1 AS DiLId, 300 AS FunDiasTrabajoAnual, 8 AS FunHrsDiarias, '17530101' AS FunFecBaja, '20180301' AS FunFecRecono, 'M' AS FunMenJor"
            + " UNION ALL SELECT 7, 1, 300, 8, '17530101', '20180301', 'M' UNION ALL SELECT 8, 1, 240, 8, '17530101', '20240315', 'J') F ORDER BY FunId");
         // Twelve slots but only eleven names, Funcionario plus the ten titles, matching the count
         // 11 passed below.
         string[] vecCamDes = new string[12];
         vecCamDes[0] = "Funcionario";
         Titulos.CopyTo(vecCamDes, 1);
         new pcargadiaslicencia(context).execute("#GenInf01", new DateTime(2024, 6, 30), vecCamDes, 11, "");
         Run(context, "SELECT * INTO Resultado FROM #GenInf01");
         /* 5 years of seniority at the end of 2023: 21 days; taken 13 (the provisional row and 2023 left out), paid 10.5. */
         foreach ( long id in new long[] { 1, 2 } )
            Assert.Equal(new[] { 21m, 13m, 8m, 21m, 10.5m, 10.5m, 10.5m, 10.5m, 300m, 150m }, Array.ConvertAll(Titulos, t => Valor(id, t)));
         /* Started 15/03/2024: 20 days prorated to 5.95, 6 to take by CfRedLicen 0.5, paid in hours 5.95 x 8. */
         Assert.Equal(new[] { 0m, 0m, 0m, 0m, 0m, 0m, 6m, 47.6m, 0m, 71.34m }, Array.ConvertAll(Titulos, t => Valor(3, t)));
      }

      static decimal[] Calcular( short dilId, DateTime recono, DateTime baja, decimal cfRedLicen )
      {
         decimal[] r = new decimal[11];
         short retorno;
         // Employee 9, 300 working days a year and 8 daily hours, with ACH date 30/06/2024. Only
         // the scale, recognition date, leaving date and CfRedLicen vary between calls.
         new pcalclicencia().execute(9, dilId, 300, 8, recono, baja, "M", new DateTime(2024, 6, 30), cfRedLicen, 0, DateTime.MinValue,
            out r[0], out r[1], out r[2], out r[3], out r[4], out r[5], out r[6], out r[7], out r[8], out r[9], out retorno);
         r[10] = retorno;
         return r;
      }

      [Fact]
      public void Pcalclicencia_RoundsTheDaysToTakeByCfRedLicen( )
      {
         Escala();
         DateTime recono = new DateTime(2024, 3, 20);
         /* 3 months and 12 days of 20 days a year: 5.67 generated, to take rounded by CfRedLicen, to pay as generated. */
         decimal[] sin = Calcular(1, recono, DateTime.MinValue, 0), medio = Calcular(1, recono, DateTime.MinValue, 0.5m), entero = Calcular(1, recono, DateTime.MinValue, 1);
         // 5.67 goes to the nearest 0.5, which is 5.5, or to the nearest whole, which is 6; with 0
         // it stays 5.67.
         Assert.Equal(new[] { 5.67m, 5.67m, 5.5m, 5.67m, 6m, 5.67m }, new[] { sin[6], sin[7], medio[6], medio[7], entero[6], entero[7] });
      }

      [Fact]
      public void Pcalclicencia_StopsAtTheLeavingDateAndTellsAMissingScale( )
      {
         Escala();
         DateTime recono = new DateTime(2018, 3, 1);
         /* Left 30/04/2024: the current year runs to the leaving date. */
         Assert.Equal(new[] { 21m, 0m, 21m, 21m, 0m, 21m, 7m, 7m, 300m, 100m, 0m }, Calcular(1, recono, new DateTime(2024, 4, 30), 0.5m));
         /* Left 30/06/2023: half the previous year (5 years of seniority by then), nothing in the current one. */
         Assert.Equal(new[] { 10.5m, 0m, 10.5m, 10.5m, 0m, 10.5m, 0m, 0m, 150m, 0m, 0m }, Calcular(1, recono, new DateTime(2023, 6, 30), 0.5m));
         /* A scale without rows: no leave and return code 1. */
         Assert.Equal(new[] { 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 300m, 150m, 1m }, Calcular(2, recono, DateTime.MinValue, 0.5m));
      }
   }
}
