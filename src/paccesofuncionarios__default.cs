/*
 * Defines the two SQL Server queries of paccesofuncionarios and copies their columns into the
 * caller's buffers. getCursors builds the definitions on its first call and keeps them in a static
 * array shared by every instance, wrapping each one in a ForEachCursor. getResults is then called
 * for each row with the cursor index. It writes each column into the first slot of the buffer
 * array at the matching position.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class paccesofuncionarios__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP006R2;
				prmP006R2 = new Object[] {
				};
				Object[] prmP006R3;
				prmP006R3 = new Object[] {
				new ParDef("@AV8FunId",GXType.Int32,9,0)
				};
				// P006R2 takes no parameters and lists the 'CampoFiltr' rows of the 'Permisos'
				// table in ParIndice order. P006R3 fetches the Funciona row whose FunId equals
				// @AV8FunId.
				def= new CursorDef[] {
					new CursorDef("P006R2", "SELECT [ParParamet], [ParTabla], [ParValorNu], [ParIndice] FROM [Parametr] WITH (NOLOCK) WHERE [ParTabla] = 'Permisos' and [ParParamet] = 'CampoFiltr' ORDER BY [ParTabla], [ParParamet], [ParIndice] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006R2,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P006R3", "SELECT [FunId], [FunFicto], [FunActEgr], [LocId], [HorTraId], [CobId], [GHId] FROM [Funciona] WITH (NOLOCK) WHERE [FunId] = @AV8FunId ORDER BY [FunId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006R3,1, GxCacheFrequency.OFF ,false,true )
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
					((string[]) buf[0])[0] = rslt.getString(1, 10);
					((string[]) buf[1])[0] = rslt.getString(2, 10);
					((decimal[]) buf[2])[0] = rslt.getDecimal(3);
					((short[]) buf[3])[0] = rslt.getShort(4);
					return;
				// Case 1 reads columns 2 to 7 of Funciona, each followed by its wasNull flag, so
				// from buf[1] on the buffers alternate between value and flag. Case 0 reads no
				// flags.
				case 1 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getString(2, 1);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((string[]) buf[3])[0] = rslt.getString(3, 1);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((short[]) buf[5])[0] = rslt.getShort(4);
					((bool[]) buf[6])[0] = rslt.wasNull(4);
					((short[]) buf[7])[0] = rslt.getShort(5);
					((bool[]) buf[8])[0] = rslt.wasNull(5);
					((short[]) buf[9])[0] = rslt.getShort(6);
					((bool[]) buf[10])[0] = rslt.wasNull(6);
					((string[]) buf[11])[0] = rslt.getString(7, 10);
					((bool[]) buf[12])[0] = rslt.wasNull(7);
					return;
			}
		}

	}

}
