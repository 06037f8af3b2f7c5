/*
 * Tests drive the report procedure pwelteto, and the CSV exporter pexpinformecsv, against a SQLite
 * database seeded through the inherited Sql and Scalar members. Each test inserts field
 * definitions into Campos and a report definition into Informe and Informe1-4: data fields,
 * classifications, filters and calculated columns. It then writes a request XML into Folder and
 * runs the procedure. The procedure rewrites that request, which is read back into SdtSDTWelteTos.
 * The result table it names is then read straight from tempdb.db. Request writes the file, Emit
 * runs pwelteto with a session value, Report builds a standard definition and calls Emit, and Rows
 * dumps the result table in Id order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GeneXus.Programs;
using Mono.Data.Sqlite;
using Xunit;

namespace PlanCapacitacion.Tests
{
   /* The WelteTo report through pwelteto, from the request file to tempdb..GI<id>. */
   public class WeltetoTests : Db
   {
      /* Employees 1-3 and 200 in two places; fields: number, name, place, post, daily hours (summed). */
      void Employees( )
      {
         // CamTabla lists the tables a field needs, and the CARGOSFU entry shows an aliased table
         // (CARGOS CARGOSF) that CamAtribut then uses. Employee 200 lies outside the 1:99 filter
         // that Report adds, so it appears in no Report result, but it still counts wherever a
         // test filters on something else.
         Sql(@"INSERT INTO Campos (CamId, CamDes, CamTabla, CamAtribut, CamSumar, CamTipo) VALUES
                 (1, 'Numero', 'FUNCIONA', 'FUNCIONA.FunId', '', 'N'), (2, 'Nombre', 'FUNCIONA', 'FUNCIONA.FunNom1', '', 'C'),
                 (10, 'Local', 'LOCALES', 'LOCALES.LocDes', '', 'C'), (11, 'Cargo', 'CARGOSFU,CARGOS CARGOSF', 'CARGOSF.CarDes', '', 'C'),
                 (12, 'Horas', 'CARGOSFU', 'CARGOSFU.FunHrsDiar', 'S', 'N');
               INSERT INTO Locales VALUES (1, 'Centro'), (2, 'Norte');
               INSERT INTO Cargos VALUES (1, 'Cajero'), (2, 'Gerente');
               INSERT INTO Funciona (FunId, FunNom1, LocId) VALUES (1, 'Ana', 1), (2, 'Luis', 1), (3, 'Eva', 2), (200, 'Otro', 2);
               INSERT INTO CargosFu (FunId, FunAL, FunCarId, FunHrsDiar) VALUES (1, 1, 2, 8), (2, 1, 1, 6), (3, 1, 1, 4), (200, 1, 1, 5);");
      }

      /// <summary>
      /// Every call overwrites the same req.xml, so a test holds one request at a time. The
      /// returned name is relative and is later resolved against Folder.
      /// </summary>
      string Request( string xml )
      {
         File.WriteAllText(Path.Combine(Folder, "req.xml"), "<SDTWelteTos>" + xml + "</SDTWelteTos>");
         return "req.xml";
      }

      /* Runs pwelteto on a request with the session's database name and permissions, as the web screens called it; returns the rewritten request. */
      SdtSDTWelteTos Emit( string xml, short opcion, out string cancela, out string retMsg, out pwelteto proc, string permisos = "" )
      {
         // path is passed by ref and the procedure may hand back a different name, so the
         // rewritten request is read from whatever path holds after execute.
         string path = Request(xml);
         // cancela is a ref argument and must be set before the call; it comes back as "S" when
         // the procedure refuses the report.
         cancela = "";
         proc = new pwelteto();
         // The procedure takes the database name and the permission string from the session's
         // global value, so this must be set before execute; permisos defaults to empty, and that
         // empty value is what every test but one passes.
         proc.context.GetSession().Set("global", "<sdtGlobal><Base>PlanCapacitacion</Base><Permisos>" + permisos + "</Permisos></sdtGlobal>");
         proc.execute(ref path, ref opcion, ref cancela, out retMsg);
         var sdt = new SdtSDTWelteTos(null);
         // After execute the request file carries the results: Nombretabla, Filtro, Campos and
         // Archivocsv, as the tests assert.
         sdt.FromXml(File.ReadAllText(Path.Combine(Folder, path)), null, "", "");
         return sdt;
      }

      /* A report classified by the employee's number, with the given fields, filtered to employees 1-99. */
      List<string> Report( short infId, string fields, string xml, out List<string> columns, string detRes = "D" )
      {
         // Field 1 (Numero) is always the first data field and the only classification, and the
         // filter on it is 1:99. InfDetRes is "D" for detail unless the caller passes "R" for a
         // summary.
         Sql("INSERT INTO Informe (InfId, InfDetRes) VALUES (" + infId + ", '" + detRes + "'); INSERT INTO Informe1 (InfId, InfCorCamp, CamId) VALUES (" + infId + ", 1, 1)");
         short cor = 2;
         // cor++ is a post-increment, so the listed fields follow Numero from position 2. For
         // "12,600" this gives rows (infId,2,12) and (infId,3,600).
         foreach ( string camId in fields.Split(',') ) Sql("INSERT INTO Informe1 (InfId, InfCorCamp, CamId) VALUES (" + infId + ", " + cor++ + ", " + camId + ")");
         Sql("INSERT INTO Informe2 (InfId, InfCorClas, CamId) VALUES (" + infId + ", 1, 1); INSERT INTO Informe3 (InfId, InfCorFilt, CamId, InfCondici) VALUES (" + infId + ", 1, 1, '1:99')");
         string cancela, retMsg;
         pwelteto proc;
         SdtSDTWelteTos sdt = Emit("<Infid>" + infId + "</Infid>" + xml, 1, out cancela, out retMsg, out proc);
         Assert.Equal("", retMsg);
         // Substring(8) drops the eight-character "tempdb.." prefix, leaving the bare table name
         // inside tempdb.db.
         return Rows(sdt.gxTpr_Nombretabla.Substring(8), out columns);
      }

      /// <summary>
      /// Reads the result table straight from data/tempdb.db under Folder rather than through the
      /// procedure's connection.
      /// </summary>
      List<string> Rows( string table, out List<string> columns )
      {
         var rows = new List<string>();
         columns = new List<string>();
         using ( var db = new SqliteConnection("Data Source=" + Path.Combine(Folder, "data", "tempdb.db")) )
         {
            db.Open();
            // Brackets allow table names with blanks; ordering by Id returns rows in the order the
            // procedure wrote them, subtotals included.
            using ( var cmd = new SqliteCommand("SELECT * FROM [" + table + "] ORDER BY Id", db) )
            using ( var rdr = cmd.ExecuteReader() )
            {
               // Column names are collected in reader order, which is why every expected column
               // list ends with Id.
               for ( int i = 0; i < rdr.FieldCount; i++ ) columns.Add(rdr.GetName(i));
               while ( rdr.Read() )
               {
                  var v = new object[rdr.FieldCount];
                  rdr.GetValues(v);
                  // The invariant culture prints decimals with a dot (71.34) whatever the
                  // machine's culture; each row becomes one pipe-joined string.
                  rows.Add(string.Join("|", Array.ConvertAll(v, x => Convert.ToString(x, System.Globalization.CultureInfo.InvariantCulture))));
               }
            }
         }
         return rows;
      }

      [Fact]
      public void Pwelteto_DetailWithTwoLevelsSubtotalAndFilter_ToTheViewerAndToCsv( )
      {
         Employees();
         // Classification is by place with a subtotal, then by post without one. The filter 1:100
         // on Numero leaves out employee 200.
         Sql(@"INSERT INTO Informe (InfId, InfDetRes) VALUES (1, 'D');
               INSERT INTO Informe1 (InfId, InfCorCamp, CamId) VALUES (1, 1, 1), (1, 2, 2), (1, 3, 10), (1, 4, 12);
               INSERT INTO Informe2 (InfId, InfCorClas, CamId, InfSubtot) VALUES (1, 1, 10, 'S'), (1, 2, 11, '');
               INSERT INTO Informe3 (InfId, InfCorFilt, CamId, InfFijoEmi, InfCondici) VALUES (1, 1, 1, '', '1:100');");
         string cancela, retMsg;
         pwelteto proc;
         SdtSDTWelteTos sdt = Emit("<Infid>1</Infid><Infdes>Horas por local</Infdes>", 1, out cancela, out retMsg, out proc);
         Assert.Equal("", retMsg);
         Assert.Equal("", cancela);
         // Option 1 sends the result to the viewer page, so the context's link points at
         // muestrainformegi.aspx.
         Assert.StartsWith("muestrainformegi.aspx?", proc.context.WebObjectLink);
         Assert.StartsWith("tempdb..GI", sdt.gxTpr_Nombretabla);
         // The filter text is the field's description, a blank and the condition, ending with a
         // semicolon.
         Assert.Equal("Numero 1:100;", sdt.gxTpr_Filtro);
         Assert.Equal(new[] { "Numero", "Nombre", "Local", "Horas", "*" }, sdt.gxTpr_Campos.ConvertAll(c => c.gxTpr_Camdes).ToArray());

         List<string> columns;
         List<string> rows = Rows(sdt.gxTpr_Nombretabla.Substring(8), out columns);
         // Column names are the field descriptions upper-cased; the procedure adds the mark column
         // * and the Id column.
         Assert.Equal(new[] { "NUMERO", "NOMBRE", "LOCAL", "HORAS", "*", "Id" }, columns.ToArray());
         /* Within each place by post, the place's subtotal after its rows (*), the final total last (**). */
         Assert.Equal(new[] { "2|Luis|Centro|6||1", "1|Ana|Centro|8||2", "1|Ana|Centro|14|*|3", "3|Eva|Norte|4||4", "3|Eva|Norte|4|*|5", "1|Ana|Centro|18|**|6" }, rows.ToArray());
         // Each run increments the report's emission counter, so one run leaves InfCanEmis at 1.
         Assert.Equal(1, Convert.ToInt32(Scalar("SELECT InfCanEmis FROM Informe WHERE InfId = 1")));

         /* To CSV: titles of the columns in Campos (the mark * among them), numbers with a decimal comma, texts quoted. */
         Sql("INSERT INTO Campos (CamId, CamDes, CamTabla, CamAtribut, CamTipo) VALUES (99, '*', '', '', 'C')");
         // Option 2 runs the same report and exports it to CSV, whose path comes back in
         // Archivocsv.
         sdt = Emit("<Infid>1</Infid>", 2, out cancela, out retMsg, out proc);
         Assert.Equal("", cancela);
         // The file is read as Windows-1252, and backslashes in the returned path are turned into
         // slashes so it opens on any platform.
         Assert.Equal(new[] { "Numero;Nombre;Local;Horas;*", "2;\"Luis\";\"Centro\";6;\"\"", "1;\"Ana\";\"Centro\";8;\"\"", "1;\"Ana\";\"Centro\";14;\"*\"",
                              "3;\"Eva\";\"Norte\";4;\"\"", "3;\"Eva\";\"Norte\";4;\"*\"", "1;\"Ana\";\"Centro\";18;\"**\"" },
                      File.ReadAllLines(sdt.gxTpr_Archivocsv.Replace('\\', '/'), System.Text.Encoding.GetEncoding(1252)));
         /* The script that ran bcp, with the connection's user and password, is gone. */
         Assert.Empty(Directory.GetFiles(Path.Combine(Folder, "PublicTempStorage"), "GenInfCSV*"));
      }

      [Fact]
      public void Pexpinformecsv_ExportsATableWhoseNameHasABlank( )
      {
         // The export looks up field 2 in Campos for the column's title and type; type C makes the
         // value quoted.
         Sql("INSERT INTO Campos (CamId, CamDes, CamTipo) VALUES (2, 'Nombre', 'C')");
         // The second argument runs this statement against the tempdb database, where the exporter
         // looks for the table.
         Sql("CREATE TABLE [Mi informe] (Nombre TEXT); INSERT INTO [Mi informe] VALUES ('Ana')", "tempdb");
         string path = Request("<Nombretabla>tempdb..Mi informe</Nombretabla><Campos><CamposItem><Camid>2</Camid><Camdes>Nombre</Camdes></CamposItem></Campos>"), cancela;
         // Unlike pwelteto, pexpinformecsv takes the path by value and returns only cancela.
         new pexpinformecsv().execute(path, out cancela);
         var sdt = new SdtSDTWelteTos(null);
         sdt.FromXml(File.ReadAllText(Path.Combine(Folder, path)), null, "", "");
         Assert.Equal(new[] { "Nombre", "\"Ana\"" }, File.ReadAllLines(sdt.gxTpr_Archivocsv.Replace('\\', '/'), System.Text.Encoding.GetEncoding(1252)));
      }

      [Fact]
      public void Pwelteto_RefusesAClassificationOrFilterFieldThatIsNotAmongTheData( )
      {
         Employees();
         // Report 7 classifies by 143 and 144 and report 8 filters by them, while the data fields
         // of both hold only 144.
         Sql(@"INSERT INTO Informe (InfId, InfDetRes) VALUES (7, 'D'), (8, 'D');
               INSERT INTO Informe1 (InfId, InfCorCamp, CamId) VALUES (7, 1, 1), (7, 2, 144), (8, 1, 1), (8, 2, 144);
               INSERT INTO Informe2 (InfId, InfCorClas, CamId) VALUES (7, 1, 143), (7, 2, 144);
               INSERT INTO Informe3 (InfId, InfCorFilt, CamId, InfCondici) VALUES (8, 1, 143, '1:10'), (8, 2, 144, '1:10');");
         string cancela, retMsg;
         pwelteto proc;
         /* The leave-day field 143 comes before 144, which is among the data. */
         Emit("<Infid>7</Infid>", 1, out cancela, out retMsg, out proc);
         // The first offending field is enough to stop the classification check, so one message
         // covers both fields.
         Assert.Equal("No puede haber campos de días de licencia, acumuladores históricos o campos calculados en la clasificación que no estén incluidos en los datos", retMsg);
         Emit("<Infid>8</Infid>", 1, out cancela, out retMsg, out proc);
         Assert.Equal("No puede haber campos de días de licencia, acumuladores históricos o campos calculados en los filtros que no estén incluidos en los datos", retMsg);
         // Only the second run's cancela is checked; it is "S" after the refusal.
         Assert.Equal("S", cancela);
      }

      [Fact]
      public void Pwelteto_CalculatedColumnWithoutTitleStops( )
      {
         Employees();
         // Field 600 is a calculated column defined in Informe4 with InfConteni 2, a formula and
         // an empty title (InfCalTitu).
         Sql(@"INSERT INTO Campos (CamId, CamDes, CamTabla, CamAtribut) VALUES (600, 'Calculo', '', 'CAST(0 AS DECIMAL(15,2))');
               INSERT INTO Informe (InfId, InfDetRes) VALUES (2, 'D');
               INSERT INTO Informe1 (InfId, InfCorCamp, CamId) VALUES (2, 1, 1), (2, 2, 600);
               INSERT INTO Informe4 (InfId, CamId, InfConteni, InfCalTitu, InfCalForm) VALUES (2, 600, 2, '', '[Numero]*2');");
         string path = Request("<Infid>2</Infid>");
         short opcion = 1;
         string cancela = "", retMsg;
         // No session value is set here, and the title check stops the run before it matters.
         new pwelteto().execute(ref path, ref opcion, ref cancela, out retMsg);
         // The message names the column by its Campos description.
         Assert.Equal("La columna calculada Calculo no tiene título.", retMsg);
         Assert.Equal("S", cancela);
      }
      [Fact]
      public void Pwelteto_SummarySumsByPlaceAndFiltersTheSums( )
      {
         Employees();
         // InfDetRes R groups by place, and the filter on the summed hours field is applied to the
         // sums. No Numero filter is present, so employee 200 counts toward Norte.
         Sql(@"INSERT INTO Informe (InfId, InfDetRes) VALUES (3, 'R');
               INSERT INTO Informe1 (InfId, InfCorCamp, CamId) VALUES (3, 1, 10), (3, 2, 12);
               INSERT INTO Informe2 (InfId, InfCorClas, CamId, InfSubtot) VALUES (3, 1, 10, '');
               INSERT INTO Informe3 (InfId, InfCorFilt, CamId, InfFijoEmi, InfCondici) VALUES (3, 1, 12, '', '10:100');");
         string path = Request("<Infid>3</Infid>");
         short opcion = 1;
         string cancela = "", retMsg;
         var proc = new pwelteto();
         proc.context.GetSession().Set("global", "<sdtGlobal><Base>PlanCapacitacion</Base></sdtGlobal>");
         // The session has no Permisos element at all, and the report still runs.
         proc.execute(ref path, ref opcion, ref cancela, out retMsg);
         Assert.Equal("", retMsg);
         var sdt = new SdtSDTWelteTos(null);
         sdt.FromXml(File.ReadAllText(Path.Combine(Folder, path)), null, "", "");
         List<string> columns;
         /* Norte's 9 hours fall outside the filter on the sum (HAVING); the summed column gets back its title. */
         Assert.Equal(new[] { "Centro|14|1" }, Rows(sdt.gxTpr_Nombretabla.Substring(8), out columns).ToArray());
         // The classification column keeps the upper-cased name, while the summed column shows its
         // Campos description as written.
         Assert.Equal(new[] { "LOCAL", "Horas", "Id" }, columns.ToArray());
      }
      [Fact]
      public void Pwelteto_LeaveDaysColumn( )
      {
         Employees();
         // Configur's CfRedLicen, the DTrabajo/Jornaleros parameter and each employee's CargosFu
         // row feed the leave-day calculation. FunFecBaja 1753-01-01 appears on both employees
         // that have one set.
         Sql(@"INSERT INTO Campos (CamId, CamDes, CamTabla, CamAtribut) VALUES (152, 'Días trabajados año corriente', 'FUNCIONA,CARGOSFU', 'CAST(0 AS DECIMAL(9,2))');
               INSERT INTO Configur (CfId, CfRedLicen) VALUES (1, 0.5);
               UPDATE CargosFu SET DiLId = 1, FunDiasTra = 300, FunMenJor = 'M', FunFecReco = '2018-03-01', FunFecBaja = '1753-01-01' WHERE FunId = 1;
               UPDATE CargosFu SET DiLId = 1, FunMenJor = 'J', FunFecReco = '2024-03-15', FunFecBaja = '1753-01-01' WHERE FunId = 2;
               INSERT INTO Parametr (ParTabla, ParParamet, ParIndice, ParValorNu) VALUES ('DTrabajo', 'Jornaleros', 0, 240);");
         List<string> columns;
         /* Half of 300 days by 30/06; day labourers (240 days a year by DTrabajo/Jornaleros): 2 from 15/03, 3 the whole half year. */
         Assert.Equal(new[] { "1|150|1", "2|71.34|2", "3|120|3" }, Report(4, "152", "<Fecemision>2024-06-30</Fecemision>", out columns).ToArray());
         // Accented letters survive the upper-casing of the title.
         Assert.Equal(new[] { "NUMERO", "DÍAS TRABAJADOS AÑO CORRIENTE", "Id" }, columns.ToArray());
      }

      [Fact]
      public void Pwelteto_HistoricAccumulatorColumn( )
      {
         Employees();
         // AcumHL row H/1 is titled Sueldos, and Concept1 links concepts 10 and 11 to it. Concept
         // 11 has ConMonExt S, so its foreign-currency amount counts instead of its local one.
         Sql(@"INSERT INTO Campos (CamId, CamDes, CamTabla, CamAtribut) VALUES (401, 'ACH1', 'CARGOSFU', 'CAST(0 AS DECIMAL(15,2))');
               UPDATE CargosFu SET FunFecReco = '2015-03-01', AumId = 1;
               INSERT INTO AcumHL VALUES ('H', 1, 'Sueldos', 'I', 'C', 1, 12, '', '', 'S');
               INSERT INTO TipLiqui VALUES ('M', 'N', 0);
               INSERT INTO Concept (ConId, ConClase, ConMonExt, ConPorGra, ConAcuHis, AporId) VALUES (10, '', 'N', 0, 'S', 0), (11, '', 'S', 0, 'S', 0);
               INSERT INTO Concept1 VALUES (10, 'H', 1, 'S', 0), (11, 'H', 1, 'S', 0);
               INSERT INTO Historia (FunId, HPLFch, HCorLiq, HCorLin, TLId, HConId, HMovImp, HImpME) VALUES
                 (1, '2022-12-31', 1, 1, 'M', 10, 900, 0), (1, '2023-03-31', 2, 1, 'M', 10, 1000, 0), (1, '2023-11-30', 3, 1, 'M', 11, 3900, 100),
                 (1, '2024-02-29', 4, 1, 'M', 10, 1200, 0), (2, '2023-06-30', 6, 1, 'M', 10, 800, 0);");
         List<string> columns;
         /* Last year's accumulator at 30/06/2024: 1000 + 100 dollars at 40 for employee 1, 800 for employee 2. */
         Assert.Equal(new[] { "1|5000|1", "2|800|2", "3|0|3" }, Report(5, "401", "<Fechaach>2024-06-30</Fechaach><Cotiach>40</Cotiach>", out columns).ToArray());
         // The title is the accumulator's description followed by " (anterior)", not upper-cased.
         Assert.Equal(new[] { "NUMERO", "Sueldos (anterior)", "Id" }, columns.ToArray());
      }

      [Fact]
      public void Pwelteto_BseAndBpsRateColumns( )
      {
         Employees();
         // The BSE rate is looked up by the employee's FunBSE as the TASABSE index, and the BPS
         // rate by FunApoBPS as the TASABPS index. Employees 1 and 2 thus get groups 1 and 2 and
         // kind 1.
         Sql(@"INSERT INTO Campos (CamId, CamDes, CamTabla, CamAtribut) VALUES (622, 'Prima BSE', 'CARGOSFU', '0'), (623, 'Tasa montepío patronal', 'CARGOSFU', '0');
               INSERT INTO Parametr (ParTabla, ParParamet, ParIndice, ParValorNu) VALUES ('Configur', 'TASABSE', 1, 2.5), ('Configur', 'TASABSE', 2, 1.75), ('Configur', 'TASABPS', 1, 7.5);
               UPDATE CargosFu SET FunBSE = FunId, FunApoBPS = 1 WHERE FunId < 3;");
         List<string> columns;
         /* Employee 3 has neither a BSE group nor a kind of BPS contribution. */
         Assert.Equal(new[] { "1|2.5|7.5|1", "2|1.75|7.5|2", "3|0|0|3" }, Report(6, "622,623", "", out columns).ToArray());
         Assert.Equal(new[] { "NUMERO", "PRIMA BSE", "TASA MONTEPÍO PATRONAL", "Id" }, columns.ToArray());
      }

      [Fact]
      public void Pwelteto_BpsCeilingColumn( )
      {
         Employees();
         // Only employee 1 is marked FunTopeMon S, so only their amounts are capped; the ceiling
         // arrives in the request as Topemontepio.
         Sql(@"INSERT INTO Campos (CamId, CamDes, CamTabla, CamAtribut) VALUES (620, 'Imponible topeado', 'HISTORIA', 'HISTORIA.HMovImpGra');
               INSERT INTO TipLiqui (TLId, TLAdelanto) VALUES ('M', 'N');
               INSERT INTO Concept (ConId, ConClase) VALUES (10, 'N');
               UPDATE Funciona SET FunTopeMon = 'S' WHERE FunId = 1;
               INSERT INTO Historia (FunId, HPLFch, HCorLiq, HCorLin, TLId, HConId, HMovImpGra) VALUES
                 (1, '2024-05-31', 1, 1, 'M', 10, 1000), (1, '2024-05-31', 1, 2, 'M', 10, 500), (2, '2024-05-31', 1, 1, 'M', 10, 900);");
         List<string> columns;
         /* Employee 1's 1500 of May are over the ceiling of 1200: each amount takes its share of it. */
         Assert.Equal(new[] { "1|800|1", "1|400|2", "2|900|3" }, Report(8, "620", "<Topemontepio>1200</Topemontepio>", out columns).ToArray());
      }

      [Fact]
      public void Pwelteto_ClockHoursWithADateFilter( )
      {
         // Field 508 is a clock-hours field computed from Marcas against the employee's schedule
         // (Horarios via HorTraId) for days 2 and 3.
         Sql(@"INSERT INTO Campos (CamId, CamDes, CamTabla, CamAtribut, CamSumar, CamTipo) VALUES (1, 'Numero', 'FUNCIONA', 'FUNCIONA.FunId', '', 'N'),
                 (500, 'Fecha', 'MARCAS', 'MARCAS.MarFecha', '', 'F'), (508, 'Horas normales', 'MARCAS', 'MARCAS.MarHsNorma', 'S', 'N');
               INSERT INTO Funciona (FunId, FunApeNom, FunNom1, GHId, HorTraId) VALUES (1, 'Pérez, Ana', 'Ana', 'G1', 1);
               INSERT INTO GruposHo VALUES ('G1', 0);
               INSERT INTO Horarios (HorId, HMDia, HMNroJorn, HMHIng1, HMHSal1, HMHIng2, HMHSal2, HMCantHs, HMHsExtAut) VALUES (1,2,1,8,12,13,17,8,2), (1,3,1,8,12,13,17,8,2);
               INSERT INTO Marcas (MarFecha, FunId, MarNroJorn, MarHIng1, MarHSal1, MarHIng2, MarHSal2) VALUES ('2024-05-06', 1, 1, 8.30, 12, 13, 17), ('2024-05-07', 1, 1, 8, 12, 13, 18), ('2024-05-13', 1, 1, 8, 12, 13, 17);
               INSERT INTO Informe (InfId, InfDetRes) VALUES (7, 'D');
               INSERT INTO Informe1 (InfId, InfCorCamp, CamId) VALUES (7, 1, 1), (7, 2, 500), (7, 3, 508);
               INSERT INTO Informe3 (InfId, InfCorFilt, CamId, InfCondici) VALUES (7, 1, 500, '06/05/2024:07/05/2024');");
         string cancela, retMsg;
         pwelteto proc;
         SdtSDTWelteTos sdt = Emit("<Infid>7</Infid>", 1, out cancela, out retMsg, out proc);
         Assert.Equal("", retMsg);
         List<string> columns;
         /* The hours of 6 and 7 May recomputed before the extraction; the 13th out of the filter. */
         Assert.Equal(new[] { "1|2024-05-06|7.5|1", "1|2024-05-07|8|2" }, Rows(sdt.gxTpr_Nombretabla.Substring(8), out columns).ToArray());
         // Removing the filter makes the clock-hours field unbounded, which the procedure refuses.
         Sql("DELETE FROM Informe3 WHERE InfId = 7");
         Emit("<Infid>7</Infid>", 1, out cancela, out retMsg, out proc);
         Assert.Equal("Si incluyó campos calculados de marcas en el informe, debe incluir un filtro por fecha.", retMsg);
      }
      [Fact]
      public void Pwelteto_CalculatedFormulaColumn( )
      {
         Employees();
         Sql(@"INSERT INTO Campos (CamId, CamDes, CamTabla, CamAtribut) VALUES (600, 'Calculo', '', 'CAST(0 AS DECIMAL(15,2))');
               INSERT INTO Informe4 (InfId, CamId, InfConteni, InfCalTitu, InfCalForm) VALUES (8, 600, 2, 'Horas dobles', '[Horas]*2');");
         List<string> columns;
         // The formula refers to the data field by its description in brackets: 8 × 2 = 16, 6 × 2
         // = 12 and 4 × 2 = 8.
         Assert.Equal(new[] { "1|8|16|1", "2|6|12|2", "3|4|8|3" }, Report(8, "12,600", "", out columns).ToArray());
         Assert.Equal(new[] { "NUMERO", "HORAS", "HORAS DOBLES", "Id" }, columns.ToArray());
      }

      [Fact]
      public void Pwelteto_LiquidationHistoryColumnInTheEmissionMonth( )
      {
         Employees();
         // InfConteni 4 reads liquidation history: InfCalF1 is the concept range and InfCalMesD M
         // takes the emission month.
         Sql(@"INSERT INTO Campos (CamId, CamDes, CamTabla, CamAtribut, CamSumar) VALUES (701, 'Liquidado', 'HISTORIA', '0', 'S');
               INSERT INTO Informe4 (InfId, CamId, InfConteni, InfCalTitu, InfCalF1, InfCalDesd, InfCalHast, InfCalMesD) VALUES (9, 701, 4, 'Importe', '1:99', 0, 0, 'M');
               INSERT INTO Historia (FunId, HCorLiq, HPLFch, TLId, HConId, HMovImp) VALUES (1, 1, '2024-03-10', 'M', 1, 300), (1, 2, '2024-02-10', 'M', 1, 200),
                 (1, 3, '2024-03-12', 'M', 150, 40), (2, 4, '2024-03-14', 'M', 5, 70), (2, 5, '2024-03-14', '@', 5, 9);");
         List<string> columns;
         /* Concepts 1-99 from the first of the emission month to the emission date, summed by employee; provisional (@) left out. */
         Assert.Equal(new[] { "1|300|1", "2|70|2" }, Report(9, "701", "<Fecemision>2024-03-15</Fecemision>", out columns, "R").ToArray());
         // The title is InfCalTitu followed by the period, from the first of the month to the
         // emission date.
         Assert.Equal(new[] { "NUMERO", "Importe (01/03/2024 - 15/03/2024)", "Id" }, columns.ToArray());
      }

      [Fact]
      public void Pwelteto_LeavesOutTheEmployeesTheSessionsPermissionsRefuse( )
      {
         Employees();
         // No classification or filter rows are inserted, so only the permissions decide which
         // employees appear.
         Sql("INSERT INTO Informe (InfId, InfDetRes) VALUES (10, 'D'); INSERT INTO Informe1 (InfId, InfCorCamp, CamId) VALUES (10, 1, 1), (10, 2, 10)");
         string cancela, retMsg;
         pwelteto proc;
         /* The "F" section (position 201) allows place 1 only (field 9994: the employee's LocId). */
         SdtSDTWelteTos sdt = Emit("<Infid>10</Infid>", 1, out cancela, out retMsg, out proc, new string(' ', 200) + "F 9994=1");
         List<string> columns;
         // Eva and employee 200, both in place 2, are left out.
         Assert.Equal(new[] { "1|Centro|1", "2|Centro|2" }, Rows(sdt.gxTpr_Nombretabla.Substring(8), out columns).ToArray());
      }

      [Fact]
      public void Pwelteto_AgeSeniorityLeavingCauseAndFixedMovementColumns( )
      {
         // These fields are computed by the procedure rather than read from CamAtribut, which is a
         // literal 0 for all four.
         Sql(@"INSERT INTO Campos (CamId, CamDes, CamTabla, CamAtribut) VALUES (1, 'Numero', 'FUNCIONA', 'FUNCIONA.FunId'), (68, 'Edad', 'FUNCIONA', '0'),
                 (178, 'Antiguedad', 'CARGOSFU', '0'), (186, 'Causal de baja', 'FUNCIONA', '0'), (185, 'Movimiento fijo', 'CARGOSFU', '0');
               INSERT INTO Funciona (FunId, FunNacim, FunCauBaja) VALUES (1, '1990-06-15', 2);
               INSERT INTO CargosFu (FunId, FunAL, FunFecIngr) VALUES (1, 1, '2015-07-01');
               INSERT INTO CargosHi (FunId, FunAL, CHAnio, CHMes, CHMovFijo) VALUES (1, 1, 2025, 1, 1), (1, 1, 2025, 9, 0);");
         List<string> columns;
         /* A day before the birthday and before the anniversary of entry; the fixed movement of the latest month up to June. */
         Assert.Equal(new[] { "1|34|9|Despido|S|1" }, Report(11, "68,178,186,185", "<Fecemision>2025-06-14</Fecemision>", out columns).ToArray());
      }
   }
}
