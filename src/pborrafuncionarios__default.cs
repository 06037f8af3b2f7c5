/*
 * Defines the only query of pborrafuncionarios, which reads the distinct FunId values of the
 * #GenInf01 temporary table and takes no parameters. The definition is built on the first
 * getCursors call and kept in a static array for every instance. getResults copies each row's
 * FunId and its null flag into the first slot of buffers 0 and 1.
 */
using GeneXus;

using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
public class pborrafuncionarios__default : DataStoreHelperBase, IDataStoreHelper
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
   Object[] prmP00A12;
   prmP00A12 = new Object[] {
   } ;
   def= new CursorDef[] {
       new CursorDef("P00A12", "SELECT DISTINCT [FunId] FROM [#GenInf01] WITH (NOLOCK) ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00A12,100, GxCacheFrequency.OFF ,true,false )
   };
  }
 }

 public void getResults( int cursor ,
                         IFieldGetter rslt ,
                         Object[] buf )
 {
  switch ( cursor )
  {
       case 0 :
             ((int[]) buf[0])[0] = rslt.getInt(1);
             ((bool[]) buf[1])[0] = rslt.wasNull(1);
             return;
  }
 }

}

}
