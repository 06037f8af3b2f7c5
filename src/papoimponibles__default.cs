/*
 * Defines the one read cursor of a data store. The query takes Aporte1 rows with their linked
 * Concept row, keeps those whose concept class is M, I, N or K, and orders them by AporId then
 * AporConId. getCursors builds the definition on first use and wraps it in a for-each cursor, and
 * getResults copies each fetched row into the caller's typed buffers by position.
 */
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Programs;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Data.SqlTypes;

namespace GeneXus.Programs {
   public class papoimponibles__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // The definitions live in a static field, so they are built once and shared by every
         // instance.
         if ( def == null )
         {
            // With the LEFT JOIN, a row with no matching concept gets an empty class from
            // COALESCE, which fails every filter test, so it is left out.
            def = new CursorDef[] {
                new CursorDef("P00152", "SELECT T2.[ConId], T1.[AporConId], T1.[AporId], T1.[AporPorGra], COALESCE( T2.[ConClase], '') AS ApoConClas FROM ([Aporte1] T1 WITH (NOLOCK) LEFT JOIN [Concept] T2 WITH (NOLOCK) ON T2.[ConId] = T1.[AporConId]) WHERE COALESCE( T2.[ConClase], '') = 'M' or COALESCE( T2.[ConClase], '') = 'I' or COALESCE( T2.[ConClase], '') = 'N' or COALESCE( T2.[ConClase], '') = 'K' ORDER BY T1.[AporId], T1.[AporConId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, new Object[] {}, 100, GxCacheFrequency.OFF ,false,false )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Buffers 0 to 2 take the three short columns. Buffer 3 takes the decimal, with its
               // null flag in 4. Buffer 5 takes the class, read with a length of 1, with its null
               // flag in 6.
               case 0 :
                  ((short[]) buf[0])[0] = rslt.getShort(1) ;
                  ((short[]) buf[1])[0] = rslt.getShort(2) ;
                  ((short[]) buf[2])[0] = rslt.getShort(3) ;
                  ((decimal[]) buf[3])[0] = rslt.getDecimal(4) ;
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((string[]) buf[5])[0] = rslt.getString(5, 1) ;
                  ((bool[]) buf[6])[0] = rslt.wasNull(5);
                  return;
         }
      }

   }

}
