/*
 * Defines the one query that lists the CargosFu rows of a single FunId ordered by FunAL, and
 * copies each fetched row into the caller's buffers. getCursors builds the definitions on first
 * use and wraps the only CursorDef in a ForEachCursor; getResults then maps the columns to buffer
 * slots by position.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
   public class pfiltraid__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
    }

    /// <summary>
    /// Static, so the definitions are built once and shared by every instance of this helper.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          Object[] prmP003E2;
          prmP003E2 = new Object[] {
          new ParDef("@AV10FunId",GXType.Int32,9,0)
          };
          def= new CursorDef[] {
              new CursorDef("P003E2", "SELECT [FunId], [TraId], [FunFecBaja], [FunAL] FROM [CargosFu] WITH (NOLOCK) WHERE [FunId] = @AV10FunId ORDER BY [FunId], [FunAL] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003E2,100, GxCacheFrequency.OFF ,true,false )
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Slot order is FunId, TraId and its null flag, FunFecBaja and its null flag, then
             // FunAL; each flag comes from wasNull on the column just read, so the caller's buffer
             // array must follow this order.
             case 0 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((short[]) buf[1])[0] = rslt.getShort(2);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                ((DateTime[]) buf[3])[0] = rslt.getGXDate(3);
                ((bool[]) buf[4])[0] = rslt.wasNull(3);
                ((short[]) buf[5])[0] = rslt.getShort(4);
                return;
       }
    }

 }

}
