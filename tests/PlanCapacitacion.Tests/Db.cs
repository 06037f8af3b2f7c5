/*
 * Base for every test class. The constructor gives each test a fresh temporary folder, makes it
 * the current directory, and builds data/PlanCapacitacion.db from db/schema.sql. Sql and Scalar
 * use short-lived SQLite connections to that file, while Run goes through a GeneXus context.
 * Parallel tests are turned off because the current directory is shared by the whole process.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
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
         // Relative paths used by the programs under test, such as gente.ini or the Errores.txt
         // file name, resolve inside Folder.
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
         // Database names are relative to Folder/data, so '../otra/PlanCapacitacion' reaches a
         // sibling folder.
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

      /* Runs SQL Server text on the context's own connection, where pwelteto's #temp result tables live. */
      protected static void Run( IGxContext context, string sql )
      {
         IGxDataStore ds = context.GetDataStore("Default");
         new GxCommand(ds.Db, sql, ds, 0, true, false, null).ExecuteStmt();
      }

      public void Dispose( )
      {
         // The current directory is moved out first so the folder can be deleted; an IOException
         // leaves it in place.
         Directory.SetCurrentDirectory(Path.GetTempPath());
         try { Directory.Delete(Folder, true); } catch ( IOException ) { }
      }
   }
}
