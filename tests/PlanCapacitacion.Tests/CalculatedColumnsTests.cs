/*
 * Tests the calculated columns of an Informe4 report. pefectuacalculos evaluates formula columns
 * over #GenInf01 and logs each statement. pconvfuncsaccesstosql rewrites Access functions as SQL
 * Server text that then runs on the test database. prencalliqff adds the period to the titles of
 * liquidation columns, and infcalfechas computes that period. ResultTable builds #GenInf01 from
 * Historia the way pwelteto does, Request and Efectua drive pefectuacalculos, and the last test
 * round-trips the SDTWelteTos request XML.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Programs;
using Xunit;

namespace PlanCapacitacion.Tests
{
   public class CalculatedColumnsTests : Db
   {
      readonly IGxContext ctx = new GxContext();

      void Run( string sql ) { Run(ctx, sql); }

      /* The result table as pwelteto makes it: its SELECT … INTO goes through pconvfuncsaccesstosql, which upper-cases the titles. */
      void ResultTable( string select )
      {
         // FunId and an identity Id are appended after the given columns. The conversion
         // upper-cases the statement, so [Sueldo doble] becomes [SUELDO DOBLE].
         string sql = "SELECT " + select + ",HISTORIA.FunId,IDENTITY(bigint,1,1) AS Id INTO #GenInf01 FROM HISTORIA", error;
         new pconvfuncsaccesstosql(ctx).execute(ref sql, out error);
         Run(sql);
      }

      /// <summary>
      /// Log.txt is the log file name passed to pefectuacalculos and prencalliqff.
      /// </summary>
      static string Log( ) { return File.ReadAllText("Log.txt", System.Text.Encoding.GetEncoding(1252)); }

      SdtSDTWelteTos Request( params decimal[] parametros )
      {
         // InfId 1 matches the Informe4 rows the tests insert. Add(item, 0) appends, so the first
         // value becomes P[1].
         var sdt = new SdtSDTWelteTos(ctx) { gxTpr_Infid = 1 };
         foreach ( decimal p in parametros ) sdt.gxTpr_Parametroscalculo.Add(new SdtSDTWelteTos_ParametrosCalculoItem(ctx) { gxTpr_Valor = p }, 0);
         return sdt;
      }

      /// <summary>
      /// Returns the procedure's message, which is empty when every formula ran.
      /// </summary>
      string Efectua( SdtSDTWelteTos sdt )
      {
         DateTime horaant = DateTime.MinValue;
         string retMsg;
         new pefectuacalculos(ctx).execute(ref sdt, "#GenInf01", "Log.txt", DateTime.MinValue, ref horaant, out retMsg);
         return retMsg;
      }

      [Fact]
      public void Pefectuacalculos_FillsFormulaColumnsWithTheRequestsParameters( )
      {
         Sql("INSERT INTO Historia (FunId, HAL, HPLFch, TLId, HConId, HMovImp) VALUES (1, 1, '2024-03-31', 'M', 1, 1000), (2, 1, '2024-03-31', 'M', 1, 250.5)");
         // Only rows with InfConteni 2 are calculated, so Ficha (InfConteni 1) stays 0. P[1] is
         // the request's first parameter, 120.
         Sql("INSERT INTO Informe4 (InfId, CamId, InfConteni, InfCalTitu, InfCalForm) VALUES (1, 600, 2, 'Sueldo doble', '[Sueldo]*2'), (1, 601, 2, 'Sueldo más prima', '[Sueldo]+P[1]'), (1, 602, 1, 'Ficha', '5')");
         ResultTable("HMovImp as [Sueldo],0 as [Sueldo doble],0 as [Sueldo más prima],0 as [Ficha]");
         Assert.Equal("", Efectua(Request(120)));
         Run("SELECT * INTO Resultado FROM #GenInf01");
         // 1000*2 = 2000 and 1000+120 = 1120; 250.5*2 = 501.0 and 250.5+120 = 370.5.
         Assert.Equal("2000,1120,0;501.0,370.5,0", Scalar("SELECT group_concat([Sueldo doble] || ',' || [SUELDO MÁS PRIMA] || ',' || Ficha, ';') FROM (SELECT * FROM Resultado ORDER BY FunId)"));
         Assert.Contains("UPDATE #GENINF01 SET [SUELDO MÁS PRIMA]=[SUELDO]+120", Log());
      }

      [Fact]
      public void Pefectuacalculos_RefusesFixAndCancels( )
      {
         Sql("INSERT INTO Historia (FunId, HAL, HPLFch, TLId, HConId, HMovImp) VALUES (1, 1, '2024-03-31', 'M', 1, 10.7)");
         Sql("INSERT INTO Informe4 (InfId, CamId, InfConteni, InfCalTitu, InfCalForm) VALUES (1, 600, 2, 'Entero', 'Fix([Sueldo])')");
         ResultTable("HMovImp as [Sueldo],0 as [Entero]");
         // Fix has no conversion, so the error is returned and logged and the Entero column is
         // left at 0.
         Assert.Equal("PConvFuncsAccessToSQL: No se soporta la función FIX", Efectua(Request()));
         Run("SELECT * INTO Resultado FROM #GenInf01");
         Assert.Equal(0L, Scalar("SELECT Entero FROM Resultado"));
         Assert.Contains("No se soporta la función FIX", Log());
      }

      [Fact]
      public void Pconvfuncsaccesstosql_TurnsAccessFunctionsIntoSqlThatRuns( )
      {
         Sql("INSERT INTO Historia (FunId, HAL, HPLFch, TLId, HConId, HMovImp) VALUES (1, 1, '2024-12-15', 'M', 1, 150), (2, 1, '2024-02-29', 'M', 1, 81)");
         ResultTable("HMovImp as [Sueldo],HPLFch as [Fecha],'González' as [Nombre],0 as [A],0 as [B],0 as [C],'' as [D],'' as [E],'' as [F],0 as [G],'' as [H]");
         // Expected values: 150 > 100 gives FLOOR(150/3) = 50, while 81 gives SQRT(81) = 9.0. One
         // month after 2024-12-15 falls in 2025. One quarter after 2024-12-15 is 90 days later,
         // and one quarter after 2024-02-29 (2024-05-29) is also 90 days. 15*100+12 = 1512 and
         // 29*100+2 = 2902.
         string sql = "UPDATE #GenInf01 SET [A]=IIf([Sueldo]>100,Int([Sueldo]/3),Sqr([Sueldo])),[B]=Year(DateAdd(\"m\",1,[Fecha])),"
            + "[C]=DateDiff(\"d\",[Fecha],DateAdd(\"q\",1,[Fecha])),[D]=Left$([Nombre],3),[E]=Right$([Nombre],2),[F]=Mid$([Nombre],2,3),"
            + "[G]=Day([Fecha])*100+Month([Fecha]),[H]=Switch([Sueldo]>100,'alto',[Sueldo]<=100,'bajo')", error;
         new pconvfuncsaccesstosql(ctx).execute(ref sql, out error);
         Assert.Equal("", error);
         // Left$ becomes SUBSTRING from position 1, with a leading blank. Switch becomes a CASE
         // with one WHEN per pair. The interval letters are upper-cased, but the DATEPART codes
         // stay lower-case.
         Assert.Equal("UPDATE #GENINF01 SET [A]=CASE WHEN [SUELDO]>100 THEN FLOOR([SUELDO]/3) ELSE SQRT([SUELDO]) END ,[B]=DATEPART(yy,DATEADD(M,1,[FECHA])),"
            + "[C]=DATEDIFF(D,[FECHA],DATEADD(Q,1,[FECHA])),[D]= SUBSTRING([NOMBRE],1,3),[E]=RIGHT([NOMBRE],2),[F]=SUBSTRING([NOMBRE],2,3),"
            + "[G]=DATEPART(dd,[FECHA])*100+DATEPART(mm,[FECHA]),[H]= CASE WHEN [SUELDO]>100 THEN 'alto' WHEN [SUELDO]<=100 THEN 'bajo' END ", sql);
         Run(sql);
         Run("SELECT * INTO Resultado FROM #GenInf01");
         Assert.Equal("50.0,2025,90,Gon,ez,onz,1512,alto;9.0,2024,90,Gon,ez,onz,2902,bajo",
            Scalar("SELECT group_concat(A || ',' || B || ',' || C || ',' || D || ',' || E || ',' || F || ',' || G || ',' || H, ';') FROM (SELECT * FROM Resultado ORDER BY FunId)"));
      }

      [Fact]
      public void Pconvfuncsaccesstosql_KeepsTheLiteralsAndTakesTheWeekInterval( )
      {
         // A double-quoted literal comes out single-quoted, and the comma and parentheses inside
         // it do not split the arguments. The ww interval is kept as WW in both DATEADD and
         // DATEDIFF.
         string sql = "UPDATE #T SET [A]=IIf([S]>1,\"Alto, (sí)\",'b'),[B]=DateAdd('ww',1,[F]),[C]=DateDiff(\"ww\",[F],[G])", error;
         new pconvfuncsaccesstosql(ctx).execute(ref sql, out error);
         Assert.Equal("UPDATE #T SET [A]=CASE WHEN [S]>1 THEN 'Alto, (sí)' ELSE 'b' END ,[B]=DATEADD(WW,1,[F]),[C]=DATEDIFF(WW,[F],[G])", sql);
      }

      [Fact]
      public void Prencalliqff_AddsThePeriodToLiquidationColumnTitles( )
      {
         // prencalliqff reads the session value "global" as SdtsdtGlobal XML, so it is stored
         // first.
         var global = new SdtsdtGlobal(ctx) { gxTpr_Base = "PlanCapacitacion" };
         ctx.GetSession().Set("global", global.ToXml(false, true, "", ""));
         Sql("INSERT INTO Historia (FunId, HAL, HPLFch, TLId, HConId, HMovImp) VALUES (1, 1, '2024-03-10', 'M', 1, 300), (1, 1, '2024-02-10', 'M', 1, 200)");
         // Column 701 has month offsets 0 to 0, which give 1 March to 15 March 2024 for the
         // emission date. Column 702 has no InfCalMesD and keeps its title.
         Sql("INSERT INTO Informe4 (InfId, CamId, InfConteni, InfCalTitu, InfCalDesd, InfCalHast, InfCalMesD) VALUES (1, 701, 4, 'Días pagos', 0, 0, 'M'), (1, 702, 4, 'Importe', 0, 0, NULL)");
         ResultTable("CASE WHEN HPLFCH >= '01/03/2024' and HPLFCH <= '15/03/2024' THEN HMovImp ELSE 0 END as [Días pagos],HMovImp as [Importe]");
         short[] vecCamId = new short[1000];
         string[] vecCamDes = new string[1000];
         vecCamId[0] = 701; vecCamDes[0] = "Días pagos";
         vecCamId[1] = 702; vecCamDes[1] = "Importe";
         DateTime desde = DateTime.MinValue, hasta = DateTime.MinValue;
         new prencalliqff(ctx).execute(1, ref vecCamId, ref vecCamDes, "#GenInf01", "Log.txt", new DateTime(2024, 3, 15), ref desde, ref hasta);
         Assert.Equal(new[] { "Días pagos (01/03/2024 - 15/03/2024)", "Importe" }, new[] { vecCamDes[0], vecCamDes[1] });
         Assert.Equal(new[] { new DateTime(2024, 3, 1), new DateTime(2024, 3, 15) }, new[] { desde, hasta });
         Run("SELECT sum([" + vecCamDes[0] + "]) AS Periodo, sum([Importe]) AS Total INTO Resultado FROM #GenInf01");
         Assert.Equal("300|500", Scalar("SELECT Periodo || '|' || Total FROM Resultado"));
         Assert.Contains("EXEC sp_rename '#GenInf01.[Días pagos]', 'Días pagos (01/03/2024 - 15/03/2024)', 'COLUMN'", Log());
      }

      [Fact]
      public void Infcalfechas_GivesMonthAndDayWindowsFromTheEmissionDate( )
      {
         DateTime emision = new DateTime(2024, 3, 15), desde = DateTime.MinValue, hasta = DateTime.MinValue;
         short d = -2, h = -1;
         string mesDia = "M";
         new infcalfechas().execute(ref emision, ref d, ref h, ref mesDia, ref desde, ref hasta);
         // In month mode, -2 starts on the first day of January and -1 ends at the end of
         // February, which is the 29th in 2024.
         Assert.Equal(new[] { new DateTime(2024, 1, 1), new DateTime(2024, 2, 29) }, new[] { desde, hasta });
         h = 0;
         new infcalfechas().execute(ref emision, ref d, ref h, ref mesDia, ref desde, ref hasta);
         // An upper offset of 0 ends the window on the emission date itself, not at the end of its
         // month.
         Assert.Equal(new[] { new DateTime(2024, 1, 1), emision }, new[] { desde, hasta });
         d = -10; h = 5; mesDia = "D";
         new infcalfechas().execute(ref emision, ref d, ref h, ref mesDia, ref desde, ref hasta);
         // In day mode the offsets are days from the emission date: 15 March -10 gives 5 March and
         // +5 gives 20 March.
         Assert.Equal(new[] { new DateTime(2024, 3, 5), new DateTime(2024, 3, 20) }, new[] { desde, hasta });
      }

      [Fact]
      public void SdtSDTWelteTos_RequestFileRoundTrips( )
      {
         // Each collection element holds items named by its item type, and Fecemision is written
         // as yyyy-MM-dd.
         string xml = "<SDTWelteTos><Infid>7</Infid><Infdes>Horas extra</Infdes><Fecemision>2024-03-15</Fecemision><Cotiach>41.25</Cotiach>"
            + "<Campos><CamposItem><Camid>701</Camid><Camdes>Días pagos</Camdes></CamposItem></Campos>"
            + "<Filtrosemision><FiltrosEmisionItem><Camid>1</Camid><Infcondicion>=5</Infcondicion><Infnot>S</Infnot></FiltrosEmisionItem></Filtrosemision>"
            + "<Parametroscalculo><ParametrosCalculoItem><Valor>120</Valor></ParametrosCalculoItem><ParametrosCalculoItem><Valor>3</Valor></ParametrosCalculoItem></Parametroscalculo></SDTWelteTos>";
         var sdt = new SdtSDTWelteTos(ctx);
         sdt.FromXml(xml, null, "", "");
         Assert.Equal(new DateTime(2024, 3, 15), sdt.gxTpr_Fecemision);
         Assert.Equal("Días pagos", ((SdtSDTWelteTos_CamposItem)sdt.gxTpr_Campos.Item(1)).gxTpr_Camdes);
         Assert.Equal(3m, ((SdtSDTWelteTos_ParametrosCalculoItem)sdt.gxTpr_Parametroscalculo.Item(2)).gxTpr_Valor);
         // The written XML read back and written again is identical, so each property round-trips,
         // including Infnot and Cotiach.
         string written = ((GeneXus.Utils.GxUserType)sdt).ToXml(false, true, "", "");
         var again = new SdtSDTWelteTos(ctx);
         again.FromXml(written, null, "", "");
         Assert.Equal(written, again.ToXml(false, true, "", ""));
         Assert.Equal("S", ((SdtSDTWelteTos_FiltrosEmisionItem)again.gxTpr_Filtrosemision.Item(1)).gxTpr_Infnot);
         Assert.Equal(41.25m, again.gxTpr_Cotiach);
      }
   }
}
