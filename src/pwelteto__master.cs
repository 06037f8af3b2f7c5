/*
 * Declares two data store helpers with the same shape: one reports the name TELLAVIO_MASTER and
 * the other MASTER, and neither defines any cursor. getCursors fills the class's static definition
 * array on first use and returns a new, empty cursor array.
 */
using System;




namespace GeneXus.Programs {
	public class pwelteto__tellavio_master : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
	   private static GeneXus.Data.NTier.ADO.CursorDef[] def;
	   public GeneXus.Data.NTier.ICursor[] getCursors()
	   {
		  this.cursorDefinitions();
		  return new GeneXus.Data.NTier.ADO.Cursor[] {};
	   }
	   private void cursorDefinitions()
	   {
		  // The array is static, so every instance of a class shares it, and the empty definitions
		  // are built only on the first call.
		  if (def == null)
		  {
			 def = new  GeneXus.Data.NTier.ADO.CursorDef[] {
			 };
		  }
	   }
	   public void getResults( int cursor ,
							  GeneXus.Data.NTier.IFieldGetter rslt,
							  Object[] buf)
	   {
	   }
	   public  override string getDataStoreName()
	   {
		  return "TELLAVIO_MASTER";
	   }
	   
	}
	public class pwelteto__master : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
	   private static GeneXus.Data.NTier.ADO.CursorDef[] def;
	   public GeneXus.Data.NTier.ICursor[] getCursors()
	   {
		  this.cursorDefinitions();
		  return new GeneXus.Data.NTier.ADO.Cursor[] {};
	   }
	   private void cursorDefinitions()
	   {
		  if (def == null)
		  {
			 def = new  GeneXus.Data.NTier.ADO.CursorDef[] {
			 };
		  }
	   }
	   /// <summary>
	   /// With no cursors defined, the cursor index, getter and buffer are all left unread.
	   /// </summary>
	   public void getResults( int cursor ,
							  GeneXus.Data.NTier.IFieldGetter rslt,
							  Object[] buf)
	   {
	   }
	   public  override string getDataStoreName()
	   {
		  return "MASTER";
	   }
	   
	}
} // end of namespace;
