/*
 * Looks up a single Parametr row by table code, parameter name and index, and hands back that
 * row's date column. getCursors builds the static cursor definitions on first use and wraps the
 * one query in a ForEachCursor at position 0. getResults then copies the current row into the
 * caller's one-element buffers.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
	public class pparlf__default : DataStoreHelperBase, IDataStoreHelper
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
				 Object[] prmP000Q2;
				 prmP000Q2 = new Object[] {
				 new ParDef("@ParTabla",GXType.Char,10,0) ,
				 new ParDef("@ParParamet",GXType.Char,10,0) ,
				 new ParDef("@ParIndice",GXType.Int16,3,0)
				 };
				 def= new CursorDef[] {
					 new CursorDef("P000Q2", "SELECT [ParTabla], [ParParamet], [ParIndice], [ParValorFe] FROM [Parametr] WITH (NOLOCK) WHERE [ParTabla] = @ParTabla and [ParParamet] = @ParParamet and [ParIndice] = @ParIndice ORDER BY [ParTabla], [ParParamet], [ParIndice] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000Q2,1,GxCacheFrequency.OFF,false,true )
			 };
		 }
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
				// The four buffers follow the select-list order, so buf[3] must be a DateTime
				// array to receive ParValorFe; a buffer of any other type fails the cast.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 10);
					((string[]) buf[1])[0] = rslt.getString(2, 10);
					((short[]) buf[2])[0] = rslt.getShort(3);
					((DateTime[]) buf[3])[0] = rslt.getGXDate(4);
					return;
			}
		}

	}

}
