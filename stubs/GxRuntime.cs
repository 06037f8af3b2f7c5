// Stand-in for the GeneXus runtime (GeneXus.Procedure, GeneXus.Application, GeneXus.Http,
// GeneXus.Encryption): the procedure base, the context with its data stores, session, messages,
// local formats and text-file reader, written from the calls in src/.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Utils;

namespace GeneXus.Procedure
{
   using GeneXus.Application;

   public class GXProcedure
   {
      public IGxContext context;
      protected bool IsMain { get; set; }
      protected GxMessages GX_msglist { get { return context.GX_msglist; } }
      public virtual void initialize( ) { }
      public virtual void cleanup( ) { }
      protected void ExitApp( ) { }

      protected static WaitCallback PropagateCulture( WaitCallback callback )
      {
         CultureInfo culture = Thread.CurrentThread.CurrentCulture;
         return state => { Thread.CurrentThread.CurrentCulture = culture; callback(state); };
      }

      protected string Encrypt64( string value, string key ) { return Convert.ToBase64String(GxCipher.Run(Encoding.UTF8.GetBytes(value ?? ""), key, true)); }

      protected string Decrypt64( string value, string key )
      {
         try { return Encoding.UTF8.GetString(GxCipher.Run(Convert.FromBase64String(value ?? ""), key, false)); }
         catch ( Exception ) { return ""; }
      }

      protected string UriEncrypt64( string value, string key ) { return Encrypt64(value, key).Replace('+', '-').Replace('/', '_').Replace("=", ""); }
      protected string formatLink( string page ) { return page; }
      protected void CallWebObject( string url ) { context.WebObjectLink = url; }
   }

   /* AES with a key hashed from the given one; the IV goes before the cipher text. */
   static class GxCipher
   {
      internal static byte[] Run( byte[] data, string key, bool encrypt )
      {
         using ( var aes = Aes.Create() )
         using ( var sha = SHA256.Create() )
         {
            aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
            if ( encrypt )
            {
               aes.GenerateIV();
               byte[] body = aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
               var outp = new byte[16 + body.Length];
               aes.IV.CopyTo(outp, 0);
               body.CopyTo(outp, 16);
               return outp;
            }
            var iv = new byte[16];
            Array.Copy(data, iv, 16);
            aes.IV = iv;
            return aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16);
         }
      }
   }
}

namespace GeneXus.Http
{
   public interface IGxSession
   {
      void Set( string key, string value );
      string Get( string key );
   }

   public class GxSession : IGxSession
   {
      readonly Dictionary<string, string> values = new Dictionary<string, string>();
      public void Set( string key, string value ) { values[key] = value; }
      public string Get( string key ) { string v; return values.TryGetValue(key, out v) ? v : ""; }
   }
}

namespace GeneXus.Encryption
{
   public static class Crypto
   {
      public static string GetEncryptionKey( ) { return Guid.NewGuid().ToString("N"); }
      public static string GetServerKey( ) { return ConfigurationManager.AppSettings["ServerKey"] ?? "PlanCapacitacion"; }
      public static string CheckSum( string text, int length )
      {
         using ( var sha = SHA256.Create() )
            return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""))).Replace("-", "").Substring(0, length);
      }
   }
}

namespace GeneXus.Application
{
   using GeneXus.Http;

   public interface IGxContext
   {
      IGxDataStore GetDataStore( string name );
      void SetDefaultTheme( string theme );
      void SetSubmitInitialConfig( IGxContext context );
      void CloseConnections( );
      void CommitDataStores( string callerName, IDataStoreProvider provider );
      short Gx_err { get; set; }
      string GetPhysicalPath( );
      IGxSession GetSession( );
      string GetMessage( string id, string lang );
      string GetCookie( string name );
      short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure );
      int GetHttpSecure( );
      int wjLocDisableFrm { get; set; }
      int FileExists( string path );
      GxFileIO FileIOInstance { get; }
      LocalUtil localUtil { get; }
      GxMessages GX_msglist { get; }
      string WebObjectLink { get; set; }
   }

   public class GxContext : IGxContext
   {
      readonly Dictionary<string, GxDataStore> stores = new Dictionary<string, GxDataStore>(StringComparer.OrdinalIgnoreCase);
      readonly Dictionary<string, string> cookies = new Dictionary<string, string>();
      readonly IGxSession session = new GxSession();

      public GxContext( )
      {
         FileIOInstance = new GxFileIO(this);
         localUtil = new LocalUtil();
         GX_msglist = new GxMessages();
      }

      public IGxDataStore GetDataStore( string name )
      {
         GxDataStore ds;
         if ( !stores.TryGetValue(name, out ds) ) stores[name] = ds = new GxDataStore(this, name);
         return ds;
      }

      public void SetDefaultTheme( string theme ) { }
      public void SetSubmitInitialConfig( IGxContext context ) { }
      public void CloseConnections( ) { foreach ( GxDataStore ds in stores.Values ) ds.Close(); }
      /// <summary>
      /// The body is empty, so no transaction is committed by this call, where the GeneXus runtime
      /// commits the work on its data stores.
      /// </summary>
      public void CommitDataStores( string callerName, IDataStoreProvider provider ) { }
      public short Gx_err { get; set; }

      public string GetPhysicalPath( )
      {
         string path = ConfigurationManager.AppSettings["AppPath"];
         return string.IsNullOrEmpty(path) ? Directory.GetCurrentDirectory() : Path.GetFullPath(path);
      }

      public IGxSession GetSession( ) { return session; }
      public string GetMessage( string id, string lang ) { return id == "GXM_noupdate" ? "Duplicate key" : id; }
      public string GetCookie( string name ) { string v; return cookies.TryGetValue(name, out v) ? v : ""; }
      public short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure ) { cookies[name] = value; return 0; }
      public int GetHttpSecure( ) { return 0; }
      public int wjLocDisableFrm { get; set; }
      public int FileExists( string path ) { return File.Exists(GxFile.Resolve(GetPhysicalPath(), path)) ? 1 : 0; }
      public GxFileIO FileIOInstance { get; private set; }
      public LocalUtil localUtil { get; private set; }
      public GxMessages GX_msglist { get; private set; }
      public string WebObjectLink { get; set; }
   }

   public class GxMessages : List<string>
   {
      public void addItem( string message ) { Add(message); }
   }

   /* Dates as dd/mm/yyyy text (format 2), numeric pictures. */
   public class LocalUtil
   {
      /// <summary>
      /// The dateFormat argument is ignored, so text is always read day first (for example
      /// "5/3/2024" is 5 March), whereas the GeneXus runtime reads the date in the order that the
      /// given format names.
      /// </summary>
      public DateTime CToD( string text, int dateFormat )
      {
         DateTime d;
         return DateTime.TryParseExact((text ?? "").Trim(), new[] { "d/M/yyyy", "d/M/yy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
      }

      public string DToC( DateTime d, int dateFormat, string sep )
      {
         return d == DateTime.MinValue ? "  " + sep + "  " + sep + "    " : d.ToString("dd'" + sep + "'MM'" + sep + "'yyyy", CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// The dateLen, timeLen, ampm and dateFormat arguments are ignored: the result is always
      /// dd/MM/yyyy plus a 24-hour time with seconds, whereas the GeneXus runtime follows them.
      /// </summary>
      public string TToC( DateTime dt, int dateLen, int timeLen, int ampm, int dateFormat, string dateSep, string timeSep, string dtSep )
      {
         return DToC(dt, dateFormat, dateSep) + dtSep + dt.ToString("HH'" + timeSep + "'mm'" + timeSep + "'ss", CultureInfo.InvariantCulture);
      }

      public DateTime YMDToD( int y, int m, int d )
      {
         try { return new DateTime(y, m, d); }
         catch ( ArgumentOutOfRangeException ) { return DateTime.MinValue; }
      }

      public string Format( DateTime d, string picture )
      {
         return d == DateTime.MinValue ? "  /  /  " : d.ToString(picture.Length > 8 ? "dd/MM/yyyy" : "dd/MM/yy", CultureInfo.InvariantCulture);
      }

      /* Z: digit shown blank when a leading zero, 9: digit, '.': decimal point. */
      public string Format( decimal v, string picture )
      {
         int dot = picture.IndexOf('.');
         int decimals = dot < 0 ? 0 : picture.Length - dot - 1;
         return Math.Round(v, decimals, MidpointRounding.AwayFromZero).ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(picture.Length);
      }
   }

   /* Delimited text-file reader: dfropen, dfrnext (next line), dfrgtxt (next field), dfrclose. */
   public class GxFileIO
   {
      readonly IGxContext context;
      string[] lines;
      int line;
      string[] fields;
      int field;
      string sep;

      public GxFileIO( IGxContext context ) { this.context = context; }

      /// <summary>
      /// The recLen, delim and encoding arguments are ignored: the file is always read as UTF-8,
      /// and each field later only loses double quotes at its ends, whereas the GeneXus reader uses
      /// the given delimiter and encoding.
      /// </summary>
      public short dfropen( string file, int recLen, string fieldSep, string delim, string encoding )
      {
         string path = GxFile.Resolve(context.GetPhysicalPath(), file);
         if ( !File.Exists(path) ) return -1;
         lines = File.ReadAllLines(path, Encoding.UTF8);
         line = -1;
         sep = fieldSep;
         return 0;
      }

      public short dfrnext( )
      {
         if ( lines == null || ++line >= lines.Length ) return 1;
         fields = lines[line].Split(new[] { sep }, StringSplitOptions.None);
         field = 0;
         return 0;
      }

      public short dfrgtxt( out string s, int len )
      {
         s = "";
         if ( fields == null || field >= fields.Length ) return 1;
         s = fields[field++].Trim('"');
         if ( s.Length > len ) s = s.Substring(0, len);
         return 0;
      }

      public short dfrclose( ) { lines = null; fields = null; return 0; }
   }
}
