// The start: the host's part that the web screens played in the larger program.
// mono PlanCapacitacion.exe <procedure> [argument ...] creates GeneXus.Programs.<procedure>, converts each
// argument to the type of execute's parameter, calls execute and prints each ref/out parameter, the
// messages left in GX_msglist and the link given to CallWebObject. SDTGLOBAL, when set, is the sdtGlobal XML
// (Base, Permisos) that the web login kept in the session as "global".
using System;
using System.Globalization;
using System.Reflection;
using GeneXus.Procedure;

namespace GeneXus.Programs
{
   public static class Call
   {
      public static int Main( string[] args )
      {
         try
         {
            if ( args.Length == 0 ) throw new ArgumentException("usage: PlanCapacitacion.exe <procedure> [argument ...]");
            Type type = typeof(Call).Assembly.GetType("GeneXus.Programs." + args[0], false, true);
            if ( type == null ) throw new ArgumentException("no procedure " + args[0]);
            var proc = (GXProcedure)Activator.CreateInstance(type);
            string global = Environment.GetEnvironmentVariable("SDTGLOBAL");
            if ( !string.IsNullOrEmpty(global) ) proc.context.GetSession().Set("global", global);
            MethodInfo execute = type.GetMethod("execute");
            ParameterInfo[] pars = execute.GetParameters();
            var values = new object[pars.Length];
            for ( int i = 0; i < pars.Length; i++ )
            {
               Type t = pars[i].ParameterType.IsByRef ? pars[i].ParameterType.GetElementType() : pars[i].ParameterType;
               values[i] = i + 1 < args.Length ? Convert(args[i + 1], t) : (t.IsValueType ? Activator.CreateInstance(t) : (t == typeof(string) ? "" : null));
            }
            try { execute.Invoke(proc, values); }
            catch ( TargetInvocationException e ) { throw e.InnerException; }
            for ( int i = 0; i < pars.Length; i++ )
               if ( pars[i].ParameterType.IsByRef ) Console.WriteLine(pars[i].Name + " = " + Show(values[i]));
            foreach ( string message in proc.context.GX_msglist ) Console.WriteLine(message);
            if ( !string.IsNullOrEmpty(proc.context.WebObjectLink) ) Console.WriteLine("link = " + proc.context.WebObjectLink);
            return 0;
         }
         catch ( Exception e )
         {
            Console.Error.WriteLine(e.Message);
            return 1;
         }
      }

      static object Convert( string s, Type t )
      {
         if ( t == typeof(string) ) return s;
         if ( t == typeof(DateTime) ) return DateTime.ParseExact(s, "yyyy-MM-dd", CultureInfo.InvariantCulture);
         if ( t == typeof(bool) ) return bool.Parse(s);
         return System.Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
      }

      static string Show( object v )
      {
         if ( v is DateTime ) return ((DateTime)v).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
         return System.Convert.ToString(v, CultureInfo.InvariantCulture);
      }
   }
}
