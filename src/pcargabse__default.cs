/*
 * Holds the cursor definition for reading three columns from the session temporary table
 * #GenInf01, with the NOLOCK hint. getCursors builds the static definition array only once and
 * wraps it in a for-each cursor. getResults then copies each fetched row into the caller's
 * buffers.
 */
using GeneXus;

using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
public class pcargabse__default : DataStoreHelperBase, IDataStoreHelper
{
 public ICursor[] getCursors( )
 {
  cursorDefinitions();
  return new Cursor[]{
   new ForEachCursor(def[0])
  };
 }

 private static CursorDef[] def;

 private void cursorDefinitions( )
 {
  if ( def == null )
  {
   Object[] prmP00952;
   prmP00952 = new Object[] {
   } ;
   def= new CursorDef[] {
       new CursorDef("P00952", "SELECT [FunId], [FunBSE], [Id] FROM [#GenInf01] WITH (NOLOCK) ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00952,100, GxCacheFrequency.OFF ,true,false )
   };
  }
 }

 public void getResults( int cursor ,
                         IFieldGetter rslt ,
                         Object[] buf )
 {
  switch ( cursor )
  {
       // Buffers come in value and null-flag pairs: an int, a short and a long for columns 1 to 3,
       // each followed by its wasNull flag.
       case 0 :
             ((int[]) buf[0])[0] = rslt.getInt(1);
             ((bool[]) buf[1])[0] = rslt.wasNull(1);
             ((short[]) buf[2])[0] = rslt.getShort(2);
             ((bool[]) buf[3])[0] = rslt.wasNull(2);
             ((long[]) buf[4])[0] = rslt.getLong(3);
             ((bool[]) buf[5])[0] = rslt.wasNull(3);
             return;
  }
 }

}

}
