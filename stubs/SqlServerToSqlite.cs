// Stand-in for SQL Server: turns the SQL Server (T-SQL) forms that the procedures send into SQLite,
// in this one place, and gives SQLite the SQL Server functions they call (year, month, day, DATEADD,
// DATEDIFF, DATEPART, RIGHT, FLOOR, SQRT, LIKE with [ ] classes). Dates are stored as yyyy-MM-dd text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace GeneXus.Data.ADO
{
   static class SqlValue
   {
      internal static string Date( DateTime d )
      {
         if ( d == DateTime.MinValue ) return "1753-01-01";
         return d.TimeOfDay == TimeSpan.Zero ? d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
      }

      static readonly string[] formats = { "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyyMMdd", "dd/MM/yyyy" };

      internal static DateTime ParseDate( string s )
      {
         DateTime d;
         if ( !DateTime.TryParseExact((s ?? "").Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ) return DateTime.MinValue;
         return EmptyIfNullDate(d);
      }

      internal static DateTime EmptyIfNullDate( DateTime d )
      {
         return d.Date == new DateTime(1753, 1, 1) ? DateTime.MinValue : d;
      }
   }

   static class SqlServerToSqlite
   {
      const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;

      /* One SQL Server batch in, the SQLite statements to run out. */
      internal static List<string> Translate( string batch )
      {
         var masks = new List<string>();
         string sql = Mask(batch, masks);
         sql = Regex.Replace(sql, @"\bEXEC\s+sp_rename\s+\u0001(\d+)\u0001\s*,\s*\u0001(\d+)\u0001\s*,\s*\u0001\d+\u0001", m => SpRename(masks, m), I);
         sql = Regex.Replace(sql, @"\bUSE\b[ \t]*[\w\u0001]*", ";", I);
         sql = Regex.Replace(sql, @"(?<=\S\s*)\b(alter\s+table)\b", ";$1", I);
         var result = new List<string>();
         foreach ( string part in sql.Split(';') )
         {
            string s = part.Trim();
            if ( s.Length == 0 || Regex.IsMatch(s, @"^SET\s+(DATEFORMAT|DATEFIRST)\b", I) ) continue;
            if ( Regex.IsMatch(s, @"^ALTER\s+TABLE\s+\S+\s+ALTER\s+COLUMN\b", I) ) continue; // SQLite keeps any type in any column
            result.Add(Unmask(Statement(s, masks), masks));
         }
         return result;
      }

      static string Statement( string s, List<string> masks )
      {
         s = Regex.Replace(s, @"\s+WITH\s*\(\s*(NOLOCK|UPDLOCK)\s*\)", "", I);
         s = Regex.Replace(s, @"\s+FOR\s+UPDATE\s+OF\s+\w+", "", I);
         s = Regex.Replace(s, @"convert\s*\(\s*DATETIME\s*,\s*(\u0001\d+\u0001)\s*,\s*\d+\s*\)", "$1", I);
         s = Regex.Replace(s, @"convert\s*\(\s*varbinary\s*\(\s*\d+\s*\)\s*,\s*\u0001\d+\u0001\s*\)", "X''", I);
         s = Regex.Replace(s, @"convert\s*\(\s*char\s*\(\s*\d+\s*\)\s*,\s*([^,()]+?)\s*,\s*103\s*\)", "strftime('%d/%m/%Y', $1)", I);
         s = Regex.Replace(s, @"convert\s*\(\s*char\s*\(\s*\d+\s*\)\s*,\s*([^,()]+?)\s*,\s*\d+\s*\)", "CAST($1 AS TEXT)", I);
         s = Regex.Replace(s, @"\+\s*(?=char\s*\()|(?<=\bchar\s*\(\s*\d+\s*\))\s*\+", "||", I);
         s = Regex.Replace(s, @"\b(DATEADD|DATEDIFF|DATEPART)\s*\(\s*(\w+)\s*,", "$1('$2',", I);
         s = Regex.Replace(s, @"\bRIGHT\s*\(", "\"right\"(", I);
         s = Regex.Replace(s, @"(\btempdb|\u0001\d+\u0001)\.\.", "$1.", I);
         s = Regex.Replace(s, @"(?<![\w""])#(\w+)", "\"#$1\"");
         s = Regex.Replace(s, @"^DROP\s+TABLE\s+", "DROP TABLE IF EXISTS ", I);
         s = Top(s);
         Match into = Regex.Match(s, @"^SELECT\s+(.*?)\s+INTO\s+(\S+)\s+FROM\s", I);
         if ( into.Success )
         {
            string target = into.Groups[2].Value;
            bool temp = Unmask(target, masks).Contains("#");
            s = "CREATE " + (temp ? "TEMP " : "") + "TABLE " + target + " AS SELECT " + into.Groups[1].Value + " FROM " + s.Substring(into.Length);
            Match order = Regex.Match(s, @"\bORDER\s+BY\s+((?:[^()]|\([^()]*\))*)$", I);
            string over = "ROW_NUMBER() OVER (" + (order.Success ? "ORDER BY " + order.Groups[1].Value : "") + ")";
            s = Regex.Replace(s, @"IDENTITY\s*\(\s*bigint\s*,\s*1\s*,\s*1\s*\)", over.Replace("$", "$$"), I);
         }
         return s;
      }

      /* select top n … inside a sub-select or a statement: LIMIT n at its end. */
      static string Top( string s )
      {
         Match m;
         while ( (m = Regex.Match(s, @"\bselect\s+top\s+(\d+)\s+", I)).Success )
         {
            int depth = 0, end = s.Length;
            for ( int i = m.Index; i < s.Length; i++ )
            {
               if ( s[i] == '(' ) depth++;
               else if ( s[i] == ')' && depth-- == 0 ) { end = i; break; }
            }
            s = s.Substring(0, m.Index) + "select " + s.Substring(m.Index + m.Length, end - m.Index - m.Length) + " LIMIT " + m.Groups[1].Value + s.Substring(end);
         }
         return s;
      }

      static string SpRename( List<string> masks, Match m )
      {
         string from = Literal(masks[int.Parse(m.Groups[1].Value)]), to = Literal(masks[int.Parse(m.Groups[2].Value)]);
         int dot = from.LastIndexOf(".[", StringComparison.Ordinal);
         if ( dot < 0 ) dot = from.LastIndexOf('.');
         string table = from.Substring(0, dot), column = from.Substring(dot + 1);
         if ( column.StartsWith("[") ) column = column.Substring(1, column.Length - 2).Replace("]]", "]");
         masks.Add(Quote(Fold(column)));
         masks.Add(Quote(Fold(to)));
         return "ALTER TABLE " + table + " RENAME COLUMN \u0001" + (masks.Count - 2) + "\u0001 TO \u0001" + (masks.Count - 1) + "\u0001";
      }

      static string Literal( string quoted ) { return quoted.Substring(1, quoted.Length - 2).Replace("''", "'"); }

      static string Quote( string name ) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

      /* SQL Server compares names without regard to case, accents' case included; SQLite folds only ASCII:
         non-ASCII letters of [names] are upper-cased, so that [Días] and [DÍAS] name the same column. */
      static string Fold( string name )
      {
         var sb = new StringBuilder(name);
         for ( int i = 0; i < sb.Length; i++ ) if ( sb[i] > 127 ) sb[i] = char.ToUpperInvariant(sb[i]);
         return sb.ToString();
      }

      /* Hides 'literals' and [identifiers] behind \u0001n\u0001, rewriting date literals, ]] escapes and folding names. */
      static string Mask( string sql, List<string> masks )
      {
         var sb = new StringBuilder();
         for ( int i = 0; i < sql.Length; i++ )
         {
            char c = sql[i];
            if ( c != '\'' && c != '[' ) { sb.Append(c); continue; }
            char close = c == '\'' ? '\'' : ']';
            int j = i + 1;
            while ( j < sql.Length && (sql[j] != close || (j + 1 < sql.Length && sql[j + 1] == close)) )
               j += sql[j] == close ? 2 : 1;
            string token = sql.Substring(i, Math.Min(j + 1, sql.Length) - i);
            if ( c == '\'' ) token = DateLiteral(token);
            else if ( token.Contains("]]") ) token = Quote(Fold(token.Substring(1, token.Length - 2).Replace("]]", "]")));
            else token = Fold(token);
            masks.Add(token);
            sb.Append('\u0001').Append(masks.Count - 1).Append('\u0001');
            i = j;
         }
         return sb.ToString();
      }

      static string DateLiteral( string lit )
      {
         Match m = Regex.Match(lit, @"^'(\d{4})(\d{2})(\d{2})'$");
         if ( m.Success ) return "'" + m.Groups[1] + "-" + m.Groups[2] + "-" + m.Groups[3] + "'";
         m = Regex.Match(lit, @"^'(\d{1,2})/(\d{1,2})/(\d{4})'$");
         if ( m.Success ) return "'" + m.Groups[3] + "-" + m.Groups[2].Value.PadLeft(2, '0') + "-" + m.Groups[1].Value.PadLeft(2, '0') + "'";
         return lit;
      }

      static string Unmask( string sql, List<string> masks )
      {
         for ( int n = 0; n < 3 && sql.IndexOf('\u0001') >= 0; n++ )
            sql = Regex.Replace(sql, @"\u0001(\d+)\u0001", m => masks[int.Parse(m.Groups[1].Value)]);
         return sql;
      }
   }

   /* SQL Server's functions, as SQLite functions. */
   static class SqlServerFunctions
   {
      static bool done;
      internal static void Register( )
      {
         if ( done ) return;
         done = true;
         foreach ( Type t in typeof(SqlServerFunctions).GetNestedTypes(System.Reflection.BindingFlags.NonPublic) )
            SqliteFunction.RegisterFunction(t);
      }

      static DateTime D( object v ) { return v is DateTime ? (DateTime)v : SqlValue.ParseDate(Convert.ToString(v, CultureInfo.InvariantCulture)); }

      static string Part( object p )
      {
         string s = Convert.ToString(p).ToLowerInvariant();
         // The names y, dy and dayofyear, and any unknown name, all fall to "d", the day of the
         // month. SQL Server reads y and dy as the day of the year and rejects unknown names.
         switch ( s ) { case "yy": case "yyyy": case "year": return "y"; case "mm": case "m": case "month": return "m"; case "qq": case "q": case "quarter": return "q"; case "wk": case "ww": case "week": return "w"; case "dw": case "weekday": return "dw"; case "hh": case "hour": return "h"; case "mi": case "n": case "minute": return "n"; case "ss": case "s": case "second": return "s"; default: return "d"; }
      }

      /// <summary>
      /// Text that SqlValue.ParseDate cannot read, and the date 1753-01-01, both become
      /// DateTime.MinValue. So year gives 1, where SQL Server fails to convert the text or gives
      /// 1753.
      /// </summary>
      [SqliteFunction(Name = "year", Arguments = 1, FuncType = FunctionType.Scalar)]
      class Year : SqliteFunction { public override object Invoke( object[] a ) { return a[0] is DBNull ? (object)null : D(a[0]).Year; } }

      [SqliteFunction(Name = "month", Arguments = 1, FuncType = FunctionType.Scalar)]
      class Month : SqliteFunction { public override object Invoke( object[] a ) { return a[0] is DBNull ? (object)null : D(a[0]).Month; } }

      [SqliteFunction(Name = "day", Arguments = 1, FuncType = FunctionType.Scalar)]
      class Day : SqliteFunction { public override object Invoke( object[] a ) { return a[0] is DBNull ? (object)null : D(a[0]).Day; } }

      [SqliteFunction(Name = "datepart", Arguments = 2, FuncType = FunctionType.Scalar)]
      class DatePart : SqliteFunction
      {
         public override object Invoke( object[] a )
         {
            DateTime d = D(a[1]);
            // The weekday always counts Sunday as 1, because Translate drops SET DATEFIRST. SQL
            // Server numbers weekdays from its DATEFIRST setting.
            switch ( Part(a[0]) ) { case "y": return d.Year; case "q": return (d.Month + 2) / 3; case "m": return d.Month; case "dw": return (int)d.DayOfWeek + 1; case "h": return d.Hour; case "n": return d.Minute; case "s": return d.Second; case "w": return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday); default: return d.Day; }
         }
      }

      [SqliteFunction(Name = "dateadd", Arguments = 3, FuncType = FunctionType.Scalar)]
      class DateAdd : SqliteFunction
      {
         public override object Invoke( object[] a )
         {
            DateTime d = D(a[2]);
            int n = Convert.ToInt32(a[1]);
            switch ( Part(a[0]) ) { case "y": d = d.AddYears(n); break; case "m": d = d.AddMonths(n); break; case "q": d = d.AddMonths(3 * n); break; case "w": d = d.AddDays(7 * n); break; case "h": d = d.AddHours(n); break; case "n": d = d.AddMinutes(n); break; case "s": d = d.AddSeconds(n); break; default: d = d.AddDays(n); break; }
            // Gives yyyy-MM-dd text, with a time only when one is left, where SQL Server gives a
            // datetime value.
            return SqlValue.Date(d);
         }
      }

      [SqliteFunction(Name = "datediff", Arguments = 3, FuncType = FunctionType.Scalar)]
      class DateDiff : SqliteFunction
      {
         public override object Invoke( object[] a )
         {
            DateTime x = D(a[1]), y = D(a[2]);
            // The y, m, q and d cases count boundaries crossed, as SQL Server does. The w, h, n
            // and s cases count whole elapsed units, truncated. For 10:59 to 11:01 this gives 0
            // hours, and for a Saturday to the next Sunday 0 weeks, where SQL Server gives 1 in
            // both.
            switch ( Part(a[0]) ) { case "y": return y.Year - x.Year; case "m": return (y.Year - x.Year) * 12 + y.Month - x.Month; case "q": return (y.Year - x.Year) * 4 + (y.Month + 2) / 3 - (x.Month + 2) / 3; case "w": return (long)(y.Date - x.Date).TotalDays / 7; case "h": return (long)(y - x).TotalHours; case "n": return (long)(y - x).TotalMinutes; case "s": return (long)(y - x).TotalSeconds; default: return (long)(y.Date - x.Date).TotalDays; }
         }
      }

      [SqliteFunction(Name = "right", Arguments = 2, FuncType = FunctionType.Scalar)]
      class Right : SqliteFunction
      {
         /// <summary>
         /// A NULL string gives '' here, not NULL. A negative length is clamped to 0, where SQL
         /// Server raises an error.
         /// </summary>
         public override object Invoke( object[] a )
         {
            string s = Convert.ToString(a[0], CultureInfo.InvariantCulture);
            int n = Math.Max(0, Math.Min(s.Length, Convert.ToInt32(a[1])));
            return s.Substring(s.Length - n);
         }
      }

      /// <summary>
      /// Always gives a double, where SQL Server keeps the argument's type, such as decimal.
      /// </summary>
      [SqliteFunction(Name = "floor", Arguments = 1, FuncType = FunctionType.Scalar)]
      class Floor : SqliteFunction { public override object Invoke( object[] a ) { return a[0] is DBNull ? (object)null : Math.Floor(Convert.ToDouble(a[0], CultureInfo.InvariantCulture)); } }

      [SqliteFunction(Name = "sqrt", Arguments = 1, FuncType = FunctionType.Scalar)]
      class Sqrt : SqliteFunction { public override object Invoke( object[] a ) { return a[0] is DBNull ? (object)null : Math.Sqrt(Convert.ToDouble(a[0], CultureInfo.InvariantCulture)); } }

      /* LIKE as SQL Server reads it: % _ and [ ] classes, without regard to case. */
      [SqliteFunction(Name = "like", Arguments = 2, FuncType = FunctionType.Scalar)]
      class Like : SqliteFunction
      {
         public override object Invoke( object[] a )
         {
            if ( a[0] is DBNull || a[1] is DBNull ) return null;
            string p = Convert.ToString(a[0], CultureInfo.InvariantCulture), re = "";
            for ( int i = 0; i < p.Length; i++ )
            {
               if ( p[i] == '%' ) re += ".*";
               else if ( p[i] == '_' ) re += ".";
               else if ( p[i] == '[' && p.IndexOf(']', i) > i ) { int j = p.IndexOf(']', i); re += "[" + p.Substring(i + 1, j - i - 1).Replace("\\", "\\\\") + "]"; i = j; }
               else re += Regex.Escape(p[i].ToString());
            }
            return Regex.IsMatch(Convert.ToString(a[1], CultureInfo.InvariantCulture), "^" + re + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline) ? 1 : 0;
         }
      }
   }
}
