/*
 * Supplies the data-store helper for TELLAVIO_MASTER with no cursors: getCursors returns an empty
 * array and getResults does nothing, so pcargabse's provider for this store has nothing to run.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Programs;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
	public class pcargabse__tellavio_master : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 };
		}

		/// <summary>
		/// Static, so the empty definition array is built once and shared by all instances.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			 if ( def == null )
			 {
				 def= new CursorDef[] {
				 };
			 }
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
		}

		public override string getDataStoreName( )
		{
			return "TELLAVIO_MASTER";
		}

	}

}
