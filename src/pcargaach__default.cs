/*
 * Defines one parameterless read cursor over the SQL Server temporary table #GenInf01, ordered by
 * FunId. getResults follows every column with its null flag, so column n lands in buf[2n−2] and
 * its flag in buf[2n−1]. Example: Id, column 5, goes to buf[8] with its flag in buf[9].
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs
{
	public class pcargaach__default : DataStoreHelperBase, IDataStoreHelper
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
			if ( def == null )
			{
				Object[] prmP00942;
				prmP00942 = new Object[] {
				};
				def = new CursorDef[] {
					new CursorDef("P00942", "SELECT [FunId], [ACHFunAL], [ACHFunFecReco], [ACHAumId], [Id] FROM [#GenInf01] WITH (NOLOCK) ORDER BY [FunId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00942,100, GxCacheFrequency.OFF ,true,false )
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
					((int[]) buf[0])[0] = rslt.getInt(1) ;
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((short[]) buf[2])[0] = rslt.getShort(2) ;
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((DateTime[]) buf[4])[0] = rslt.getGXDate(3) ;
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((short[]) buf[6])[0] = rslt.getShort(4) ;
					((bool[]) buf[7])[0] = rslt.wasNull(4);
					((long[]) buf[8])[0] = rslt.getLong(5) ;
					((bool[]) buf[9])[0] = rslt.wasNull(5);
					return;
			}
		}

	}

}
