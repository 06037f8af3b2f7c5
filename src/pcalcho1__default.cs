/*
 * Data-store helper for one cursor, P00312, which selects a schedule group's id and inactive flag
 * from GruposHo for the NChar(10) id passed in. The definition is built once into the static array
 * on the first getCursors call and reused afterwards. getResults copies the row into buf[0] and
 * buf[1], in the same order that pcalcho1.initialize passes its buffers.
 */
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System;
namespace GeneXus.Programs {
   public class pcalcho1__default : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00312;
            prmP00312 = new Object[] {
            new ParDef("@AV19GHId",GXType.NChar,10,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00312", "SELECT [GHId], [GHInactivo] FROM [GruposHo] WITH (NOLOCK) WHERE [GHId] = @AV19GHId ORDER BY [GHId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00312,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // The id is read as a 10-character string, matching the parameter's length.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 10) ;
                  ((short[]) buf[1])[0] = rslt.getShort(2) ;
                  return;
         }
      }

   }

}
