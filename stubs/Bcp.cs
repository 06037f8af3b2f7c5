// Stand-in for Windows' command shell running a .cmd file (its `bcp` and `copy /B` lines) and for
// SQL Server's bcp command line: `bcp "<query>" queryout "<file>" -c -t<sep> -S<server> …` runs the query on
// the SQLite data of the server's folder and writes the rows as text; `copy /B a+b c` joins the files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using GeneXus.Application;
using GeneXus.Data.ADO;

namespace GeneXus.Utils
{
   static class WindowsShell
   {
      /* Runs each line of the .cmd file; 0 when all ran. */
      internal static int RunCmdFile( string file )
      {
         foreach ( string line in File.ReadAllLines(file, Encoding.GetEncoding("IBM850")) )
         {
            List<string> words = Words(line.Replace("%%", "%"));
            if ( words.Count == 0 ) continue;
            string verb = words[0].ToLowerInvariant();
            if ( verb == "bcp" ) Bcp(words);
            else if ( verb == "copy" ) Copy(words.Where(w => !(w.Length == 2 && w[0] == '/')).Skip(1).ToList());
            else return 1;
         }
         return 0;
      }

      /* The words of a command line; "quoted" parts keep their blanks, a + outside quotes is a word of its own. */
      static List<string> Words( string line )
      {
         var words = new List<string>();
         var word = new StringBuilder();
         bool quoted = false, any = false;
         foreach ( char c in line )
         {
            if ( c == '"' ) { quoted = !quoted; any = true; }
            else if ( !quoted && (c == ' ' || c == '+') )
            {
               if ( any ) words.Add(word.ToString());
               if ( c == '+' ) words.Add("+");
               word.Clear(); any = false;
            }
            else { word.Append(c); any = true; }
         }
         if ( any ) words.Add(word.ToString());
         return words;
      }

      static string LocalPath( string path ) { return path.Replace('\\', Path.DirectorySeparatorChar); }

      static void Copy( List<string> args )
      {
         string target = LocalPath(args[args.Count - 1]);
         using ( var output = File.Create(target) )
            foreach ( string source in args.Take(args.Count - 1).Where(a => a != "+") )
               using ( var input = File.OpenRead(LocalPath(source)) ) input.CopyTo(output);
      }

      static void Bcp( List<string> args )
      {
         string query = args[1], file = LocalPath(args[3]), sep = "\t", server = "";
         foreach ( string a in args.Skip(4) )
         {
            if ( a.StartsWith("-t") ) sep = a.Substring(2);
            if ( a.StartsWith("-S") ) server = a.Substring(2);
         }
         var context = new GxContext();
         var ds = (GxDataStore)context.GetDataStore("Default");
         if ( server != "" ) ds.Connection.Data = "Server=" + server + ";";
         var rows = SqlRunner.Run(ds.Open(), query, null, null);
         var text = new StringBuilder();
         foreach ( object[] row in rows )
            text.Append(string.Join(sep, row.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)))).Append("\r\n");
         Directory.CreateDirectory(Path.GetDirectoryName(file));
         File.WriteAllText(file, text.ToString(), Encoding.GetEncoding(1252));
         context.CloseConnections();
      }
   }
}
