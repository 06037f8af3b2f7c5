// Stand-in for the GeneXus runtime's data layer (GeneXus.Data, GeneXus.Data.ADO, GeneXus.Data.NTier,
// GeneXus.Data.NTier.ADO) over SQLite in place of SQL Server: data stores, cursors, parameters, field
// getters and GxCommand, written from the calls in src/. Every statement goes through SqlServerToSqlite.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Data
{
   [Flags]
   public enum GxErrorMask { GX_NOMASK = 1, GX_MASKLOOPLOCK = 2 }

   public class GxErrorHandler { }

   public class GxSmartCacheProvider
   {
      /// <summary>
      /// Does nothing in this stub, unlike the GeneXus runtime, whose smart cache records the table
      /// as updated so cached queries on it are refreshed.
      /// </summary>
      public void SetUpdated( string table ) { }
   }

   public interface IGxDataStore
   {
      object Db { get; }
      GxSmartCacheProvider SmartCacheProvider { get; }
   }
}

namespace GeneXus.Data.ADO
{
   using GeneXus.Data;

   public class GxConnection
   {
      public string UserId { get; set; }
      public string UserPassword { get; set; }
      public string Data { get; set; }
      public int ShowPrompt { get; set; }
   }

   public class GxDataStore : IGxDataStore
   {
      readonly IGxContext context;
      SqliteConnection db;
      public GxDataStore( IGxContext context, string id ) { this.context = context; Id = id; Connection = new GxConnection(); }
      public string Id { get; private set; }
      public GxConnection Connection { get; private set; }
      public object Db { get { return this; } }
      public GxSmartCacheProvider SmartCacheProvider { get; } = new GxSmartCacheProvider();

      /* The connection of this store in its context: opened once, after the before-connect procedure. */
      internal SqliteConnection Open( )
      {
         if ( db != null ) return db;
         string proc = ConfigurationManager.AppSettings["BeforeConnect"];
         Type t = string.IsNullOrEmpty(proc) ? null : Type.GetType("GeneXus.Programs." + proc);
         if ( t != null )
         {
            object[] args = { this };
            t.GetMethod("execute").Invoke(Activator.CreateInstance(t, context), args);
         }
         string folder = Setting("DataFolder", "data"), database = Setting(Id + "Database", Id);
         foreach ( string part in (Connection.Data ?? "").Split(';') )
         {
            int eq = part.IndexOf('=');
            if ( eq < 0 || part.Substring(eq + 1).Trim() == "" ) continue;
            string key = part.Substring(0, eq).Trim().ToLowerInvariant(), val = part.Substring(eq + 1).Trim();
            if ( key == "server" ) folder = val;
            if ( key == "database" ) database = val;
         }
         folder = Path.Combine(context.GetPhysicalPath(), folder);
         SqlServerFunctions.Register();
         db = new SqliteConnection("Data Source=" + Path.Combine(folder, database + ".db"));
         db.Open();
         Exec("ATTACH DATABASE '" + Path.Combine(folder, "tempdb.db").Replace("'", "''") + "' AS tempdb");
         return db;
      }

      static string Setting( string key, string dflt )
      {
         string v = ConfigurationManager.AppSettings[key];
         return string.IsNullOrEmpty(v) ? dflt : v;
      }

      void Exec( string sql )
      {
         using ( var cmd = new SqliteCommand(sql, db) ) cmd.ExecuteNonQuery();
      }

      internal void Close( )
      {
         if ( db != null ) db.Dispose();
         db = null;
      }
   }

   public class GxCommand
   {
      readonly GxDataStore ds;
      readonly string stmt;
      /// <summary>
      /// The timeout, the two flags and the error handler are ignored in this stub, unlike the
      /// GeneXus runtime, which applies the timeout to the command.
      /// </summary>
      public GxCommand( object db, string stmt, IGxDataStore ds, int timeout, bool b1, bool b2, GxErrorHandler handler )
      {
         this.ds = (GxDataStore)ds;
         this.stmt = stmt;
      }
      public GxErrorMask ErrorMask { get; set; }
      public void ExecuteStmt( )
      {
         SqlRunner.Run(ds.Open(), stmt, null, null);
      }
      public void Drop( ) { }
   }

   /* Runs one SQL Server statement or batch on SQLite: a failed statement stops the procedure, except
      dropping a table that is not there. */
   static class SqlRunner
   {
      internal static List<object[]> Run( SqliteConnection db, string sql, Action<SqliteCommand> bind, List<string> columns )
      {
         List<object[]> rows = null;
         foreach ( string stmt in SqlServerToSqlite.Translate(sql) )
         {
            using ( var cmd = new SqliteCommand(stmt, db) )
            {
               if ( bind != null ) bind(cmd);
               try
               {
                  using ( var rdr = cmd.ExecuteReader() )
                  {
                     rows = new List<object[]>();
                     if ( columns != null ) { columns.Clear(); for ( int i = 0; i < rdr.FieldCount; i++ ) columns.Add(rdr.GetName(i)); }
                     while ( rdr.Read() )
                     {
                        var row = new object[rdr.FieldCount];
                        rdr.GetValues(row);
                        rows.Add(row);
                     }
                  }
               }
               catch ( SqliteException e )
               {
                  throw new GxSqlException(e.Message + " [" + stmt + "]", e);
               }
            }
         }
         return rows;
      }
   }

   public class GxSqlException : Exception
   {
      public GxSqlException( string msg, Exception inner ) : base(msg, inner) { }
   }
}

namespace GeneXus.Data.NTier
{
   using GeneXus.Data;

   public static class DataStoreUtil
   {
      public static void LoadDataStores( IGxContext context ) { }
   }

   public enum GXType { Char, NChar, VarChar, NVarChar, Date, Decimal, Number, Int16, Int32 }

   public enum GxCacheFrequency { OFF }

   public class ParDef
   {
      /// <summary>
      /// The length and decimals are ignored in this stub, unlike the GeneXus runtime, which keeps
      /// them to size and format the parameter.
      /// </summary>
      public ParDef( string name, GXType type, int length, int decimals ) { Name = name; Type = type; }
      public string Name { get; private set; }
      public GXType Type { get; private set; }
      public bool Nullable { get; set; }
   }

   public interface IFieldGetter
   {
      short getShort( int col );
      int getInt( int col );
      long getLong( int col );
      decimal getDecimal( int col );
      string getString( int col, int length );
      string getVarchar( int col );
      string getLongVarchar( int col );
      DateTime getGXDate( int col );
      bool wasNull( int col );
      bool wasNull( );
   }

   public interface IFieldSetter { }

   public interface ICursor { }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
      void setParameters( int cursor, IFieldSetter stmt, Object[] parms );
      string getDataStoreName( );
      Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints );
   }

   public class DataStoreHelperBase
   {
      public DataStoreHelperBase( ) { }

      /* Binds the values, in order, to the cursor's ParDefs; a Nullable ParDef takes (isNull, value). */
      public void setParameters( int cursor, IFieldSetter stmt, Object[] parms )
      {
         ((FieldSetter)stmt).Bind(parms);
      }

      public virtual string getDataStoreName( ) { return "DEFAULT"; }

      public virtual Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints )
      {
         return new Object[] { "", new short[0] };
      }

      protected void AddWhere( System.Text.StringBuilder sb, string condition )
      {
         sb.Append(sb.Length == 0 ? " WHERE " : " and ");
         sb.Append(condition);
      }
   }

   class FieldSetter : IFieldSetter
   {
      readonly SqliteCommand cmd;
      readonly Object[] parDefs;
      public FieldSetter( SqliteCommand cmd, Object[] parDefs ) { this.cmd = cmd; this.parDefs = parDefs; }

      public void Bind( Object[] parms )
      {
         int slot = 0;
         foreach ( ParDef p in parDefs )
         {
            bool isNull = false;
            if ( p.Nullable ) isNull = (bool)parms[slot++];
            object value = parms[slot++];
            if ( cmd.CommandText.IndexOf(p.Name, StringComparison.OrdinalIgnoreCase) < 0 ) continue;
            cmd.Parameters.Add(new SqliteParameter(p.Name, isNull ? DBNull.Value : ToDb(p.Type, value)));
         }
      }

      internal static object ToDb( GXType type, object value )
      {
         if ( value is DateTime ) return SqlValue.Date((DateTime)value);
         if ( value is string && (type == GXType.Char || type == GXType.NChar) ) return ((string)value).TrimEnd();
         if ( value is bool ) return (bool)value ? 1 : 0;
         return value;
      }
   }

   class FieldGetter : IFieldGetter
   {
      object[] row;
      int last;
      public void SetRow( object[] row ) { this.row = row; }
      object Get( int col ) { last = col; return row[col - 1]; }
      public bool wasNull( int col ) { last = col; return row[col - 1] == null || row[col - 1] is DBNull; }
      public bool wasNull( ) { return wasNull(last); }
      decimal Num( int col )
      {
         object v = Get(col);
         if ( v == null || v is DBNull ) return 0;
         if ( v is string ) { decimal d; return decimal.TryParse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0; }
         return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
      }
      public short getShort( int col ) { return (short)Num(col); }
      public int getInt( int col ) { return (int)Num(col); }
      public long getLong( int col ) { return (long)Num(col); }
      public decimal getDecimal( int col ) { return Num(col); }
      public string getString( int col, int length ) { return Str(col); }
      public string getVarchar( int col ) { return Str(col); }
      public string getLongVarchar( int col ) { return Str(col); }
      string Str( int col )
      {
         object v = Get(col);
         if ( v == null || v is DBNull ) return "";
         if ( v is double || v is decimal || v is float ) return Convert.ToDecimal(v).ToString(CultureInfo.InvariantCulture);
         return Convert.ToString(v, CultureInfo.InvariantCulture);
      }
      public DateTime getGXDate( int col )
      {
         object v = Get(col);
         if ( v is DateTime ) return SqlValue.EmptyIfNullDate((DateTime)v);
         return SqlValue.ParseDate(v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.InvariantCulture));
      }
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor );
      void execute( int cursor, Object[] parms );
      int getStatus( int cursor );
      void readNext( int cursor );
      void close( int cursor );
      void dynParam( int cursor, Object[] args );
   }

   /* Runs the helper's cursors on the store it names; a select's rows are read at execute, so the
      program may change the table it walks. Status 101 at the end of data. */
   public class DataStoreProvider : IDataStoreProvider
   {
      readonly IGxContext context;
      readonly IDataStoreHelper helper;
      readonly Object[][] buffers;
      readonly ICursor[] cursors;
      readonly Dictionary<int, List<object[]>> rows = new Dictionary<int, List<object[]>>();
      readonly Dictionary<int, int> pos = new Dictionary<int, int>();
      readonly Dictionary<int, int> status = new Dictionary<int, int>();
      readonly Dictionary<int, Object[]> dyn = new Dictionary<int, Object[]>();
      readonly FieldGetter getter = new FieldGetter();

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
      }

      public void execute( int cursor ) { execute(cursor, new Object[0]); }

      public void execute( int cursor, Object[] parms )
      {
         CursorDef def = ((Cursor)cursors[cursor]).Def;
         string sql = def.Stmt;
         if ( dyn.ContainsKey(cursor) )
            sql = (string)helper.getDynamicStatement(cursor, context, (Object[])dyn[cursor][0])[0];
         var ds = (GxDataStore)context.GetDataStore(helper.getDataStoreName());
         try
         {
            List<object[]> result = SqlRunner.Run(ds.Open(), sql, cmd => helper.setParameters(cursor, new FieldSetter(cmd, def.ParDefs), parms), null);
            status[cursor] = 0;
            rows[cursor] = cursors[cursor] is ForEachCursor ? result : null;
         }
         catch ( GxSqlException e )
         {
            if ( !(cursors[cursor] is UpdateCursor) || e.InnerException.Message.IndexOf("UNIQUE", StringComparison.OrdinalIgnoreCase) < 0 ) throw;
            status[cursor] = 1;
            rows[cursor] = null;
         }
         pos[cursor] = -1;
         if ( rows[cursor] != null ) readNext(cursor);
      }

      public int getStatus( int cursor ) { int s; return status.TryGetValue(cursor, out s) ? s : 101; }

      public void readNext( int cursor )
      {
         List<object[]> r = rows[cursor];
         int p = ++pos[cursor];
         if ( r == null || p >= r.Count ) { status[cursor] = 101; return; }
         getter.SetRow(r[p]);
         helper.getResults(cursor, getter, buffers[cursor]);
      }

      public void close( int cursor ) { rows.Remove(cursor); status.Remove(cursor); dyn.Remove(cursor); }

      public void dynParam( int cursor, Object[] args ) { dyn[cursor] = args; }
   }
}

namespace GeneXus.Data.NTier.ADO
{
   using GeneXus.Data;

   public class CursorDef
   {
      /// <summary>
      /// The name, fetch size, cache setting and flags are ignored in this stub; only the statement
      /// text and parameter definitions are kept, unlike the GeneXus runtime, which uses the fetch
      /// size and cache setting when reading.
      /// </summary>
      public CursorDef( string name, string stmt, bool b1, GxErrorMask mask, bool b2, IDataStoreHelper parent, Object[] parmDefs, int fetchSize, GxCacheFrequency cache, bool b3, bool b4 )
      {
         Stmt = stmt; ParDefs = parmDefs;
      }
      public CursorDef( string name, string stmt, GxErrorMask mask, Object[] parmDefs )
      {
         Stmt = stmt; ParDefs = parmDefs;
      }
      internal string Stmt { get; private set; }
      internal Object[] ParDefs { get; private set; }
   }

   public abstract class Cursor : ICursor
   {
      protected Cursor( CursorDef def ) { Def = def; }
      internal CursorDef Def { get; private set; }
   }

   public class ForEachCursor : Cursor
   {
      public ForEachCursor( CursorDef def ) : base(def) { }
   }

   public class UpdateCursor : Cursor
   {
      public UpdateCursor( CursorDef def ) : base(def) { }
   }
}
