// Stand-in for the GeneXus runtime's GeneXus.Utils (string, date and number helpers, collections,
// the SDT base with its XML, event log, shell) and GxFile, written from the calls in src/.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using GeneXus.Application;
using GeneXus.Data.NTier;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      /* Trailing blanks do not count, as for CHAR values. */
      public static int StrCmp( string a, string b ) { return Math.Sign(string.CompareOrdinal((a ?? "").TrimEnd(), (b ?? "").TrimEnd())); }
      public static string Trim( string s ) { return (s ?? "").Trim(); }
      public static string RTrim( string s ) { return (s ?? "").TrimEnd(); }
      public static string Upper( string s ) { return (s ?? "").ToUpperInvariant(); }
      public static string Lower( string s ) { return (s ?? "").ToLowerInvariant(); }
      public static int Len( string s ) { return (s ?? "").Length; }

      public static string Substring( string s, int start, int length )
      {
         s = s ?? "";
         if ( start < 1 ) { length += start - 1; start = 1; }
         if ( start > s.Length || length <= 0 ) return "";
         return s.Substring(start - 1, Math.Min(length, s.Length - start + 1));
      }

      public static int StringSearch( string s, string find, int start )
      {
         s = s ?? "";
         if ( string.IsNullOrEmpty(find) || start > s.Length ) return 0;
         return s.IndexOf(find, Math.Max(start, 1) - 1, StringComparison.Ordinal) + 1;
      }

      public static string StringReplace( string s, string old, string repl ) { return string.IsNullOrEmpty(old) ? (s ?? "") : (s ?? "").Replace(old, repl ?? ""); }
      public static bool Contains( string s, string find ) { return (s ?? "").Contains(find ?? ""); }

      public static string Str( decimal value, int length, int decimals )
      {
         string s = Math.Round(value, decimals, MidpointRounding.AwayFromZero).ToString("F" + decimals, CultureInfo.InvariantCulture);
         return s.Length > length ? new string('*', length) : s.PadLeft(length);
      }

      public static string NewLine( ) { return "\r\n"; }
      public static string Space( int n ) { return new string(' ', Math.Max(n, 0)); }
      public static string BoolToStr( bool b ) { return b ? "true" : "false"; }
   }

   public static class DateTimeUtil
   {
      public static DateTime Now( IGxContext context ) { DateTime n = DateTime.Now; return n.AddTicks(-(n.Ticks % TimeSpan.TicksPerSecond)); }
      public static DateTime Today( IGxContext context ) { return DateTime.Today; }
      /// <summary>
      /// The provider argument is ignored and this stub returns the machine's date, whereas the
      /// GeneXus runtime asks the data store's server for its date.
      /// </summary>
      public static DateTime ServerDate( IGxContext context, IDataStoreProvider provider ) { return DateTime.Today; }
      public static DateTime ResetTime( DateTime d ) { return d.Date; }
      public static int Year( DateTime d ) { return d == DateTime.MinValue ? 0 : d.Year; }
      public static int Month( DateTime d ) { return d == DateTime.MinValue ? 0 : d.Month; }
      public static int Day( DateTime d ) { return d == DateTime.MinValue ? 0 : d.Day; }
      public static int Dow( DateTime d ) { return d == DateTime.MinValue ? 0 : (int)d.DayOfWeek + 1; }
      public static DateTime AddMth( DateTime d, int months ) { return d == DateTime.MinValue ? d : d.AddMonths(months); }
      public static DateTime DAdd( DateTime d, int days ) { return d == DateTime.MinValue ? d : d.AddDays(days); }
      public static DateTime DateEndOfMonth( DateTime d ) { return d == DateTime.MinValue ? d : new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month)); }
      public static long TDiff( DateTime a, DateTime b ) { return (long)(a - b).TotalSeconds; }
   }

   public static class NumberUtil
   {
      public static decimal Val( string text, string decimalSeparator )
      {
         decimal d;
         string s = (text ?? "").Trim();
         if ( decimalSeparator != "." ) s = s.Replace(decimalSeparator, ".");
         return decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
      }

      public static decimal Round( decimal v, int decimals ) { return Math.Round(v, decimals, MidpointRounding.AwayFromZero); }
      public static long Int( long v ) { return v; }
   }

   public static class GXUtil
   {
      public static void SaveToEventLog( string appName, Exception e ) { Console.Error.WriteLine(appName + ": " + e.Message); }

      /* Runs the command line and waits for it; returns its exit code. A .cmd file runs through the Windows shell stand-in. */
      public static int Shell( string commandLine, int wait, int mode )
      {
         string file = commandLine.Trim().Trim('"');
         if ( file.EndsWith(".cmd", StringComparison.OrdinalIgnoreCase) ) return WindowsShell.RunCmdFile(file.Replace('\\', Path.DirectorySeparatorChar));
         var p = Process.Start(new ProcessStartInfo("/bin/sh", "-c \"" + commandLine.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"") { UseShellExecute = false });
         p.WaitForExit();
         return p.ExitCode;
      }

      public static string UrlEncode( string s ) { return Uri.EscapeDataString(s ?? ""); }
   }

   /* 1-based collections; Add(item, 0) appends. */
   public class GxSimpleCollection<T> : List<T>
   {
      public GxSimpleCollection( ) { }
      public string GetString( int index ) { return Convert.ToString(this[index - 1], CultureInfo.InvariantCulture); }
      public object Item( int index ) { return this[index - 1]; }
      public void Add( T item, int index ) { if ( index <= 0 ) Add(item); else Insert(index - 1, item); }
   }

   public class GXBaseCollection<T> : GxSimpleCollection<T> where T : GxUserType
   {
      public GXBaseCollection( ) { }
      public GXBaseCollection( IGxContext context, string itemName, string nameSpace ) { ItemName = itemName; }
      public string ItemName { get; set; }
   }

   /* Base of the SDTs: XML from the gxTpr_ properties, element names without the prefix. */
   public class GxUserType
   {
      /// <summary>
      /// nameSpace and includeState are ignored here, so the element never gets an xmlns attribute,
      /// while the GeneXus runtime writes the namespace it is given. Without a name, the element
      /// name is the class name minus its first three letters, for example SDTWelteTos for
      /// SdtSDTWelteTos.
      /// </summary>
      public string ToXml( bool includeHeader, bool includeState, string name, string nameSpace )
      {
         XElement e = ToElement(this, string.IsNullOrEmpty(name) ? GetType().Name.Substring(3) : name);
         return includeHeader ? new XDeclaration("1.0", "utf-8", null) + e.ToString(SaveOptions.DisableFormatting) : e.ToString(SaveOptions.DisableFormatting);
      }

      public bool FromXml( string xml, object reader, string name, string nameSpace )
      {
         if ( string.IsNullOrWhiteSpace(xml) ) return false;
         FromElement(this, XElement.Parse(xml));
         return true;
      }

      static IEnumerable<PropertyInfo> Properties( object o )
      {
         foreach ( PropertyInfo p in o.GetType().GetProperties() )
            if ( p.Name.StartsWith("gxTpr_") ) yield return p;
      }

      static XElement ToElement( object o, string name )
      {
         var e = new XElement(name);
         foreach ( PropertyInfo p in Properties(o) )
         {
            object v = p.GetValue(o, null);
            var items = v as System.Collections.IList;
            if ( items != null )
            {
               var list = new XElement(p.Name.Substring(6));
               foreach ( object item in items )
                  list.Add(item is GxUserType ? ToElement(item, ItemName(v)) : new XElement("item", Text(item)));
               e.Add(list);
            }
            else e.Add(new XElement(p.Name.Substring(6), Text(v)));
         }
         return e;
      }

      static string ItemName( object collection )
      {
         PropertyInfo p = collection.GetType().GetProperty("ItemName");
         string n = p == null ? null : (string)p.GetValue(collection, null);
         return string.IsNullOrEmpty(n) ? collection.GetType().GetGenericArguments()[0].Name.Substring(3) : n;
      }

      static string Text( object v )
      {
         if ( v is DateTime ) return ((DateTime)v) == DateTime.MinValue ? "" : ((DateTime)v).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
         return Convert.ToString(v, CultureInfo.InvariantCulture);
      }

      static void FromElement( object o, XElement e )
      {
         foreach ( PropertyInfo p in Properties(o) )
         {
            XElement c = e.Element(p.Name.Substring(6));
            if ( c == null ) continue;
            object v = p.GetValue(o, null);
            var items = v as System.Collections.IList;
            if ( items != null )
            {
               items.Clear();
               Type t = v.GetType().GetGenericArguments()[0];
               foreach ( XElement ie in c.Elements() )
               {
                  if ( typeof(GxUserType).IsAssignableFrom(t) )
                  {
                     object item = Activator.CreateInstance(t, new object[] { null });
                     FromElement(item, ie);
                     items.Add(item);
                  }
                  else items.Add(Parse(ie.Value, t));
               }
            }
            else if ( p.CanWrite ) p.SetValue(o, Parse(c.Value, p.PropertyType), null);
         }
      }

      static object Parse( string s, Type t )
      {
         if ( t == typeof(string) ) return s;
         if ( t == typeof(DateTime) )
         {
            DateTime d;
            return DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
         }
         if ( t == typeof(bool) ) return s == "true" || s == "1";
         return Convert.ChangeType(NumberUtil.Val(s, "."), t, CultureInfo.InvariantCulture);
      }
   }
}

/* A file by path; relative paths, with \ or /, are taken from the base path. */
public class GxFile
{
   readonly string basePath;
   string path;


   public GxFile( string basePath ) { this.basePath = basePath; }

   internal static string Resolve( string basePath, string file )
   {
      file = (file ?? "").Replace('\\', Path.DirectorySeparatorChar);
      return Path.IsPathRooted(file) ? file : Path.Combine(basePath, file);
   }

   static Encoding Enc( string encoding ) { return string.IsNullOrEmpty(encoding) ? new UTF8Encoding(false) : Encoding.GetEncoding(encoding); }

   public string Source { set { path = Resolve(basePath, value); } get { return path; } }
   public bool Exists( ) { return File.Exists(path); }
   public void Delete( ) { File.Delete(path); }
   public string ReadAllText( string encoding ) { return File.ReadAllText(path, Enc(encoding)); }
   public void WriteAllText( string text, string encoding ) { Directory.CreateDirectory(Path.GetDirectoryName(path)); File.WriteAllText(path, text, Enc(encoding)); }
   public void AppendAllText( string text, string encoding ) { Directory.CreateDirectory(Path.GetDirectoryName(path)); File.AppendAllText(path, text, Enc(encoding)); }

   public GeneXus.Utils.GxSimpleCollection<string> ReadAllLines( string encoding )
   {
      var lines = new GeneXus.Utils.GxSimpleCollection<string>();
      lines.AddRange(File.ReadAllLines(path, Enc(encoding)));
      return lines;
   }
}
