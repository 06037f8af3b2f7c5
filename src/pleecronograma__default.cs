/*
 * Supplies pleecronograma's three SQL statements and copies each fetched row into the caller's
 * buffers. getCursors builds the statement table once into the static def, shared by every
 * instance, and wraps each entry in a ForEachCursor. An entry's index is both the cursor number
 * the procedure passes to pr_default and the index of its buffer group. getResults maps result
 * columns, numbered from 1, to buffer slots, numbered from 0.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
   public class pleecronograma__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Built on the first getCursors call and reused after that, so a change to a statement takes
      /// effect only in a new process.
      /// </summary>
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
       };
     }

     private void cursorDefinitions( )
     {
       if ( def == null )
       {
          Object[] prmP003F2;
          // Each ParDef name must match an @ name in its statement; the employee id is bound in
          // both P003F2 and P003F3.
          prmP003F2 = new Object[] {
          new ParDef("@AV8FunId",GXType.Int32,9,0)
          };
          Object[] prmP003F3;
          prmP003F3 = new Object[] {
          new ParDef("@AV8FunId",GXType.Int32,9,0)
          };
          Object[] prmP003F4;
          prmP003F4 = new Object[] {
          new ParDef("@AV15HorId",GXType.Int16,4,0) ,
          new ParDef("@AV18Dia",GXType.Int16,1,0) ,
          new ParDef("@AV12NroJornada",GXType.Int16,3,0)
          };
          // P003F2 and P003F4 are declared with a fetch size of 1, as the procedure uses only
          // their first row; P003F3 has 100, as the procedure walks the posts.
          def= new CursorDef[] {
              new CursorDef("P003F2", "SELECT [FunId], [GHId], [HorTraId] FROM [Funciona] WITH (NOLOCK) WHERE [FunId] = @AV8FunId ORDER BY [FunId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003F2,1, GxCacheFrequency.OFF ,false,true )
             ,new CursorDef("P003F3", "SELECT [FunId], [FunAL], [CalFerId], [FunFecBaja] FROM [CargosFu] WITH (NOLOCK) WHERE [FunId] = @AV8FunId ORDER BY [FunId], [FunAL] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003F3,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P003F4", "SELECT [HorId], [HMDia], [HMNroJorn], [HMHIng1], [HMHSal1], [HMHIng2], [HMHSal2], [HMCantHs], [HMIniHNoc], [HMFinHNoc], [HMHsExtAut], [HMConHNor], [HMConHNoc], [HMConHExt], [HMConHENoc], [HMConHsFal], [HMConDiaFa], [HMConJorna], [HMObserva] FROM [Horarios] WITH (NOLOCK) WHERE [HorId] = @AV15HorId and [HMDia] = @AV18Dia and [HMNroJorn] = @AV12NroJornada ORDER BY [HorId], [HMDia], [HMNroJorn] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003F4,1, GxCacheFrequency.OFF ,false,true )
          };
       }
    }

    /// <summary>
    /// A cursor number other than 0, 1 or 2 leaves the buffers untouched.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Each wasNull call follows the read of the same column, so buf[2] and buf[4] flag a
             // null GHId and a null HorTraId.
             case 0 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 10);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                ((short[]) buf[3])[0] = rslt.getShort(3);
                ((bool[]) buf[4])[0] = rslt.wasNull(3);
                return;
             // buf[4] holds the end date that the procedure compares with DateTime.MinValue to
             // find the open post.
             case 1 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((short[]) buf[1])[0] = rslt.getShort(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 1);
                ((bool[]) buf[3])[0] = rslt.wasNull(3);
                ((DateTime[]) buf[4])[0] = rslt.getGXDate(4);
                ((bool[]) buf[5])[0] = rslt.wasNull(4);
                return;
             // The nineteen columns go to buf[0] through buf[18] in select order; HMObserva is
             // read with getVarchar, which takes no length argument.
             case 2 :
                ((short[]) buf[0])[0] = rslt.getShort(1);
                ((short[]) buf[1])[0] = rslt.getShort(2);
                ((short[]) buf[2])[0] = rslt.getShort(3);
                ((decimal[]) buf[3])[0] = rslt.getDecimal(4);
                ((decimal[]) buf[4])[0] = rslt.getDecimal(5);
                ((decimal[]) buf[5])[0] = rslt.getDecimal(6);
                ((decimal[]) buf[6])[0] = rslt.getDecimal(7);
                ((decimal[]) buf[7])[0] = rslt.getDecimal(8);
                ((decimal[]) buf[8])[0] = rslt.getDecimal(9);
                ((decimal[]) buf[9])[0] = rslt.getDecimal(10);
                ((decimal[]) buf[10])[0] = rslt.getDecimal(11);
                ((short[]) buf[11])[0] = rslt.getShort(12);
                ((short[]) buf[12])[0] = rslt.getShort(13);
                ((short[]) buf[13])[0] = rslt.getShort(14);
                ((short[]) buf[14])[0] = rslt.getShort(15);
                ((short[]) buf[15])[0] = rslt.getShort(16);
                ((short[]) buf[16])[0] = rslt.getShort(17);
                ((short[]) buf[17])[0] = rslt.getShort(18);
                ((string[]) buf[18])[0] = rslt.getVarchar(19);
                return;
       }
    }

 }

}
