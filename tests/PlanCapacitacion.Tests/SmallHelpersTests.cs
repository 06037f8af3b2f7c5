/*
 * Exercises small procedures with literal inputs: holiday lookup, an accent-insensitive search
 * pattern, hours.minutes to decimal conversion and back, minute rounding with carry, prorated
 * yearly days, and months and days worked.
 */
using System;
using GeneXus.Programs;
using Xunit;

namespace PlanCapacitacion.Tests
{
   public class SmallHelpersTests : Db
   {
      [Fact]
      public void Pesferiado_TellsAHolidayOfTheCalendar( )
      {
         Sql("INSERT INTO CalFer1 VALUES ('A', '2024-05-01', 'Día de los Trabajadores')");
         short esFeriado;
         new pesferiado().execute("A", new DateTime(2024, 5, 1), out esFeriado);
         Assert.Equal(1, esFeriado);
         new pesferiado().execute("A", new DateTime(2024, 5, 2), out esFeriado);
         Assert.Equal(0, esFeriado);
         // Calendar 'B' has no rows, so the same date is not a holiday there.
         new pesferiado().execute("B", new DateTime(2024, 5, 1), out esFeriado);
         Assert.Equal(0, esFeriado);
      }

      [Fact]
      public void Pbusquizar_MakesAnAccentInsensitivePattern( )
      {
         string salida = "";
         new pbusquizar().execute("José Pérez", out salida);
         // The space becomes '%', and each vowel becomes a bracket class of its plain and accented
         // uppercase forms.
         Assert.Equal("J[OÓÒ]S[EÉÈ]%P[EÉÈ]R[EÉÈ]Z", salida);
      }

      [Fact]
      public void Pcnvhrdecmin_ConvertsBothWaysAcrossMidnight( )
      {
         decimal ing1 = 22.30m, sal1 = 6.15m, ing2 = 0, sal2 = 0;
         new pcnvhrdecmin().execute("D", ref ing1, ref sal1, ref ing2, ref sal2);
         // 'D' converts to decimal hours: 22.30 gives 22.5, and 6.15 gives 6.25 plus 24, so 30.25,
         // because it comes before the entry. 'M' reverses it, turning 30.25 back into 6.15.
         Assert.Equal(new[] { 22.5m, 30.25m, 0m, 0m }, new[] { ing1, sal1, ing2, sal2 });
         new pcnvhrdecmin().execute("M", ref ing1, ref sal1, ref ing2, ref sal2);
         Assert.Equal(new[] { 22.30m, 6.15m }, new[] { ing1, sal1 });
      }

      [Fact]
      public void Pcnvhrdecmin_SecondShiftAfterMidnightFollowsTheFirst( )
      {
         decimal ing1 = 20m, sal1 = 23.30m, ing2 = 0.30m, sal2 = 4m;
         new pcnvhrdecmin().execute("D", ref ing1, ref sal1, ref ing2, ref sal2);
         // 0.30 follows 23.30, so it becomes 24.5 and the exit at 4 becomes 28.
         Assert.Equal(new[] { 20m, 23.5m, 24.5m, 28m }, new[] { ing1, sal1, ing2, sal2 });
      }

      [Fact]
      public void Pcantfraccion_CarriesWhenTheMinutesRoundToSixty( )
      {
         decimal ent = 8.5m, fracc = 0.60m, sal = 0;
         new pcantfraccion().execute(ref ent, ref fracc, ref sal);
         Assert.Equal(8.30m, sal);
         ent = 8.999m;
         new pcantfraccion().execute(ref ent, ref fracc, ref sal);
         // 0.999 hours is 59.94 minutes; rounding that to 60 carries into the hour, giving 9.00.
         Assert.Equal(9.00m, sal);
      }

      [Fact]
      public void Pdiastanual_ProratesAndRoundsUp( )
      {
         decimal resultado;
         new pdiastanual().execute(new DateTime(2024, 3, 15), new DateTime(2024, 6, 10), 20, out resultado);
         Assert.Equal(4.84m, resultado);
         new pdiastanual().execute(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), 20, out resultado);
         Assert.Equal(20.00m, resultado);
         new pdiastanual().execute(new DateTime(2023, 12, 1), new DateTime(2024, 2, 29), 20, out resultado);
         // Three whole months of 20 days a year: 20 × 3/12 = 5. A reversed range gives 0.
         Assert.Equal(5.00m, resultado);
         new pdiastanual().execute(new DateTime(2024, 6, 10), new DateTime(2024, 3, 15), 20, out resultado);
         Assert.Equal(0m, resultado);
      }

      [Fact]
      public void Pmestrabajados_CountsWholeMonthsAndDays( )
      {
         short meses, dias;
         new pmestrabajados().execute(new DateTime(2024, 1, 15), new DateTime(2024, 3, 10), out meses, out dias);
         Assert.Equal(new short[] { 1, 27 }, new[] { meses, dias });
         new pmestrabajados().execute(new DateTime(2024, 2, 5), new DateTime(2024, 2, 20), out meses, out dias);
         // Both ends count: 20 − 5 + 1 = 16 days.
         Assert.Equal(new short[] { 0, 16 }, new[] { meses, dias });
      }
   }
}
