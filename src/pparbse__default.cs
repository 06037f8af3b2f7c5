/*
 * Defines the two queries used by pparbse and copies their columns into its buffers. One reads
 * CfId and the eight CfBSE columns from every Configur row, and the other reads the TASABSE row of
 * Parametr for one ParIndice. getCursors builds both definitions on first use and returns one
 * ForEachCursor for each, indexed 0 and 1 as the procedure expects.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
   public class pparbse__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         };
      }

      /// <summary>
      /// Static, so both definitions are built once and shared by every helper instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00942;
            // Empty because the Configur query takes no parameters and returns all rows.
            prmP00942 = new Object[] {
            };
            Object[] prmP00943;
            // The single parameter matches the short index that pparbse passes for each of its
            // eight lookups.
            prmP00943 = new Object[] {
            new ParDef("@AV11i",GXType.Int16,4,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00942", "SELECT [CfId], [CfBSE1], [CfBSE2], [CfBSE3], [CfBSE4], [CfBSE5], [CfBSE6], [CfBSE7], [CfBSE8] FROM [Configur] WITH (NOLOCK) ORDER BY [CfId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00942,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00943", "SELECT [ParTabla], [ParParamet], [ParIndice], [ParValorNu] FROM [Parametr] WITH (NOLOCK) WHERE [ParTabla] = 'Configur' and [ParParamet] = 'TASABSE' and [ParIndice] = @AV11i ORDER BY [ParTabla], [ParParamet], [ParIndice] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00943,1, GxCacheFrequency.OFF ,false,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // CfId goes to slot 0; then each CfBSE column k, read from position k+1, fills an
               // int slot followed by its wasNull flag, giving 17 slots in all.
               case 0 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((int[]) buf[3])[0] = rslt.getInt(3);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((int[]) buf[5])[0] = rslt.getInt(4);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((int[]) buf[7])[0] = rslt.getInt(5);
                  ((bool[]) buf[8])[0] = rslt.wasNull(5);
                  ((int[]) buf[9])[0] = rslt.getInt(6);
                  ((bool[]) buf[10])[0] = rslt.wasNull(6);
                  ((int[]) buf[11])[0] = rslt.getInt(7);
                  ((bool[]) buf[12])[0] = rslt.wasNull(7);
                  ((int[]) buf[13])[0] = rslt.getInt(8);
                  ((bool[]) buf[14])[0] = rslt.wasNull(8);
                  ((int[]) buf[15])[0] = rslt.getInt(9);
                  ((bool[]) buf[16])[0] = rslt.wasNull(9);
                  return;
               // ParTabla and ParParamet are read with a length of 10, and ParIndice and
               // ParValorNu follow in slots 2 and 3.
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 10);
                  ((string[]) buf[1])[0] = rslt.getString(2, 10);
                  ((short[]) buf[2])[0] = rslt.getShort(3);
                  ((decimal[]) buf[3])[0] = rslt.getDecimal(4);
                  return;
         }
      }

   }

}
