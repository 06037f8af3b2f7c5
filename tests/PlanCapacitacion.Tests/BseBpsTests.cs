/*
 * Tests pcargabse and pcargabps, which fill rate columns of #GenInf01 from Parametr rates chosen
 * by each employee's FunBSE or FunApoBPS. Each test inserts the rows, builds #GenInf01 on the
 * shared context, runs a procedure on that same context, and then copies the table into Result so
 * Col can read it. The file also checks pparbse's list of Configur codes and the date-to-text
 * conversion of pdtocaaaammdd.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Programs;
using Xunit;

namespace PlanCapacitacion.Tests
{
   /* pwelteto's BSE and BPS columns: pcargabse and pcargabps fill them in #GenInf01, which lives on pwelteto's connection. */
   public class BseBpsTests : Db
   {
      /// <summary>
      /// The same context is given to Run and to every procedure, so each of them sees the
      /// temporary table created by GenInf01.
      /// </summary>
      readonly IGxContext context = new GxContext();

      void Run( string sql ) { Run(context, sql); }

      /* #GenInf01 as pwelteto sends it (upper-cased by pconvfuncsaccesstosql): FunBSE and FunApoBPS before their columns, FunId and Id last. */
      void GenInf01( )
      {
         Run("SELECT CARGOSFU.FUNBSE, 0 AS [PRIMA BSE], CARGOSFU.FUNAPOBPS, 0 AS [TASA MONTEPÍO PATRONAL], 0 AS [TASA FONASA PATRONAL], 0 AS [TASA FRL PATRONAL], "
            + "0 AS [TASA MONTEPÍO GRADUAL PATRONAL], CARGOSFU.FUNID, IDENTITY(bigint,1,1) AS Id INTO #GenInf01 FROM CARGOSFU ORDER BY CARGOSFU.FUNID");
      }

      /* The result, copied out of #GenInf01 to be read from another connection. */
      void Result( )
      {
         Run("SELECT * INTO Result FROM #GenInf01");
      }

      /// <summary>
      /// Column names match regardless of case, so "Prima BSE" reads [PRIMA BSE].
      /// </summary>
      decimal Col( string column, int funId )
      {
         return Convert.ToDecimal(Scalar("SELECT [" + column + "] FROM Result WHERE FunId = " + funId));
      }

      [Fact]
      public void Pcargabse_WritesTheBsePercentageOfEachEmployeesGroup( )
      {
         // Each employee gets the TASABSE rate whose ParIndice equals FunBSE: groups 1, 2 and 1
         // give 2.5, 1.75 and 2.5.
         Sql("INSERT INTO Configur (CfId, CfBSE1, CfBSE2) VALUES (1, 4711, 4712)");
         Sql("INSERT INTO Parametr (ParTabla, ParParamet, ParIndice, ParValorNu) VALUES ('Configur', 'TASABSE', 1, 2.5), ('Configur', 'TASABSE', 2, 1.75)");
         Sql("INSERT INTO CargosFu (FunId, FunAL, FunBSE) VALUES (10, 1, 1), (20, 1, 2), (30, 1, 1)");
         GenInf01();
         new pcargabse(context).execute("#GenInf01");
         Result();
         Assert.Equal(new[] { 2.5m, 1.75m, 2.5m }, new[] { Col("Prima BSE", 10), Col("Prima BSE", 20), Col("Prima BSE", 30) });
         int[] carp = new int[8];
         decimal[] porc = new decimal[8];
         // With "L", carp receives CfBSE1 and CfBSE2 in order, and the unused third slot stays 0.
         new pparbse(context).execute("L", ref carp, ref porc);
         Assert.Equal(new[] { 4711, 4712, 0 }, new[] { carp[0], carp[1], carp[2] });
      }

      [Fact]
      public void Pcargabse_LeavesAnEmployeeWithoutGroupAndWritesZeroForAGroupWithoutPercentage( )
      {
         Sql("INSERT INTO Parametr (ParTabla, ParParamet, ParIndice, ParValorNu) VALUES ('Configur', 'TASABSE', 1, 2.5)");
         Sql("INSERT INTO CargosFu (FunId, FunAL, FunBSE) VALUES (10, 1, 0), (20, 1, 3), (30, 1, 1)");
         GenInf01();
         // The 9 marks rows the procedure leaves alone. FunBSE 0 keeps 9, group 3 has no TASABSE
         // row and is set to 0, and group 1 gets 2.5.
         Run("UPDATE #GenInf01 SET [PRIMA BSE] = 9");
         new pcargabse(context).execute("#GenInf01");
         Result();
         Assert.Equal(new[] { 9m, 0m, 2.5m }, new[] { Col("Prima BSE", 10), Col("Prima BSE", 20), Col("Prima BSE", 30) });
      }

      [Fact]
      public void Pcargabps_WritesTheParametrRatesOfEachKindOfContribution( )
      {
         // ParIndice is FunApoBPS. TASABPS feeds montepío patronal, TASAFONASA feeds FONASA,
         // TASAFRL feeds FRL and TASAMONGRA feeds montepío gradual.
         Sql("INSERT INTO Parametr (ParTabla, ParParamet, ParIndice, ParValorNu) VALUES ('Configur', 'TASABPS', 1, 7.5), ('Configur', 'TASAFONASA', 1, 5), "
            + "('Configur', 'TASAFRL', 1, 0.125), ('Configur', 'TASAMONGRA', 1, 0), ('Configur', 'TASABPS', 2, 15), ('Configur', 'TASAFONASA', 2, 0), "
            + "('Configur', 'TASAFRL', 2, 0.1), ('Configur', 'TASAMONGRA', 2, 2.5)");
         Sql("INSERT INTO CargosFu (FunId, FunAL, FunApoBPS) VALUES (10, 1, 1), (20, 1, 2)");
         GenInf01();
         string[] vecCamDes = { "Prima BSE", "Tasa montepío patronal", "Tasa FONASA patronal", "Tasa FRL patronal", "Tasa montepío gradual patronal" };
         // Columns are named by vecCamDes, and 5 is how many of its entries are processed; Prima
         // BSE is among them but is not checked.
         new pcargabps(context).execute("#GenInf01", ref vecCamDes, 5);
         Result();
         Assert.Equal(new[] { 7.5m, 5m, 0.125m, 0m }, new[] { Col("TASA MONTEPÍO PATRONAL", 10), Col("Tasa FONASA patronal", 10), Col("Tasa FRL patronal", 10), Col("TASA MONTEPÍO GRADUAL PATRONAL", 10) });
         Assert.Equal(new[] { 15m, 0m, 0.1m, 2.5m }, new[] { Col("TASA MONTEPÍO PATRONAL", 20), Col("Tasa FONASA patronal", 20), Col("Tasa FRL patronal", 20), Col("TASA MONTEPÍO GRADUAL PATRONAL", 20) });
      }

      [Fact]
      public void Pcargabps_SkipsAnEmployeeWithoutContributionAndColumnsPastIndAndWritesZeroForAMissingRate( )
      {
         Sql("INSERT INTO Parametr (ParTabla, ParParamet, ParIndice, ParValorNu) VALUES ('Configur', 'TASABPS', 1, 7.5), ('Configur', 'TASAFRL', 1, 0.125)");
         Sql("INSERT INTO CargosFu (FunId, FunAL, FunApoBPS) VALUES (10, 1, 0), (20, 1, 1)");
         GenInf01();
         // The 9s show what stays untouched. Employee 10 has FunApoBPS 0 and keeps all of them.
         // With ind 2 only FONASA and FRL are written for employee 20: FONASA has no rate and
         // becomes 0, FRL gets 0.125, and montepío keeps 9.
         Run("UPDATE #GenInf01 SET [TASA FONASA PATRONAL] = 9, [TASA FRL PATRONAL] = 9, [TASA MONTEPÍO PATRONAL] = 9");
         string[] camDes = { "Tasa FONASA patronal", "Tasa FRL patronal", "Tasa montepío patronal" };
         new pcargabps(context).execute("#GenInf01", ref camDes, 2);
         Result();
         Assert.Equal(new[] { 9m, 9m, 9m }, new[] { Col("Tasa FONASA patronal", 10), Col("Tasa FRL patronal", 10), Col("TASA MONTEPÍO PATRONAL", 10) });
         Assert.Equal(new[] { 0m, 0.125m, 9m }, new[] { Col("Tasa FONASA patronal", 20), Col("Tasa FRL patronal", 20), Col("TASA MONTEPÍO PATRONAL", 20) });
      }

      [Fact]
      public void Pdtocaaaammdd_GivesYyyymmddAndEmptyForAnEmptyDate( )
      {
         // The date comes back as yyyymmdd, so 5 March 2024 gives 20240305. An empty date
         // (MinValue) gives an empty string even though the previous call left a value in s.
         DateTime fecha = new DateTime(2024, 3, 5);
         string s = "";
         new pdtocaaaammdd(context).execute(ref fecha, ref s);
         Assert.Equal("20240305", s);
         fecha = DateTime.MinValue;
         new pdtocaaaammdd(context).execute(ref fecha, ref s);
         Assert.Equal("", s);
      }
   }
}
