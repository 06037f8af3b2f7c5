/*
 * Checks where connection settings come from when a procedure opens the database. A gente.ini in
 * the application folder names the server and carries credentials encrypted with pencryp64.
 * Without that file, an error message is queued and the configured database is used. pesferiado is
 * only a call that reads the database, and the holiday it finds shows which file was opened.
 */
using System;
using System.IO;
using GeneXus.Programs;
using Xunit;

namespace PlanCapacitacion.Tests
{
   public class ConexionTests : Db
   {
      [Fact]
      public void Beforeconnectnet_ConnectsToTheServerOfGenteIniAndKeepsItEncrypted( )
      {
         Directory.CreateDirectory(Path.Combine(Folder, "otra"));
         File.Copy(Path.Combine(Folder, "data", "PlanCapacitacion.db"), Path.Combine(Folder, "otra", "PlanCapacitacion.db"));
         // The holiday goes only into the copy under otra, the folder gente.ini names as servidor,
         // so finding it proves the copy was opened.
         Sql("INSERT INTO CalFer1 VALUES ('A', '2024-05-01', 'Día de los Trabajadores')", "../otra/PlanCapacitacion");
         string usuario, contrasenia;
         // The test expects the stored values to decrypt to 'sa' and 'secreto', that is, without
         // the leading 'xx' written here.
         new pencryp64().execute("xxsa", out usuario);
         new pencryp64().execute("xxsecreto", out contrasenia);
         File.WriteAllText(Path.Combine(Folder, "gente.ini"), "servidor=otra\nusuario=" + usuario + "\ncontraseña=" + contrasenia + "\n");
         var proc = new pesferiado();
         short esFeriado;
         proc.execute("A", new DateTime(2024, 5, 1), out esFeriado);
         Assert.Equal(1, esFeriado);
         Assert.Empty(proc.context.GX_msglist);
         SdtSDT_Datos_Conexion datos;
         new get_sdt_datos_conexion(proc.context).execute(out datos);
         Assert.Equal("otra", datos.gxTpr_Servidor);
         string texto;
         new pdecryp64(proc.context).execute(datos.gxTpr_Usuariobd, out texto);
         Assert.Equal("sa", texto);
         new pdecryp64(proc.context).execute(datos.gxTpr_Contraseniabd, out texto);
         Assert.Equal("secreto", texto);
      }

      [Fact]
      public void Beforeconnectnet_WithoutGenteIniSaysSoAndUsesTheConfiguredDatabase( )
      {
         Sql("INSERT INTO CalFer1 VALUES ('A', '2024-05-01', 'Día de los Trabajadores')");
         var proc = new pesferiado();
         short esFeriado;
         proc.execute("A", new DateTime(2024, 5, 1), out esFeriado);
         Assert.Equal(1, esFeriado);
         Assert.Equal(new[] { "Error: No existe el archivo gente.ini o no se puede acceder." }, proc.context.GX_msglist);
         // Without the file, the session holds no connection data.
         Assert.Equal("", proc.context.GetSession().Get("datos_conexion"));
      }
   }
}
