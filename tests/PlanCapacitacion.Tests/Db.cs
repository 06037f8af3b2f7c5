using System;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PlanCapacitacion.Tests
{
   /* Each test runs in a new folder (the application's path) holding data/PlanCapacitacion.db made from db/schema.sql. */
   public abstract class Db : IDisposable
   {
      protected readonly string Folder;

      protected Db( )
      {
         Folder = Path.Combine(Path.GetTempPath(), "pc-" + Guid.NewGuid().ToString("N"));
         Directory.CreateDirectory(Path.Combine(Folder, "data"));
         Directory.SetCurrentDirectory(Folder);
         Sql(File.ReadAllText(Path.Combine(Root(), "db", "schema.sql")));
      }

      static string Root( )
      {
         string dir = AppDomain.CurrentDomain.BaseDirectory;
         while ( !File.Exists(Path.Combine(dir, "db", "schema.sql")) ) dir = Path.GetDirectoryName(dir);
         return dir;
      }

      protected void Sql( string sql, string database = "PlanCapacitacion" )
      {
         using ( var db = new SqliteConnection("Data Source=" + Path.Combine(Folder, "data", database + ".db")) )
         {
            db.Open();
            using ( var cmd = new SqliteCommand(sql, db) ) cmd.ExecuteNonQuery();
         }
      }

      protected object Scalar( string sql, string database = "PlanCapacitacion" )
      {
         using ( var db = new SqliteConnection("Data Source=" + Path.Combine(Folder, "data", database + ".db")) )
         {
            db.Open();
            using ( var cmd = new SqliteCommand(sql, db) ) return cmd.ExecuteScalar();
         }
      }

      public void Dispose( )
      {
         Directory.SetCurrentDirectory(Path.GetTempPath());
         try { Directory.Delete(Folder, true); } catch ( IOException ) { }
      }
   }
}
