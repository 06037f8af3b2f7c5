/*
 * Writes computed totals into columns of a table named by the caller, one row at a time.
 * executePrivate first has papoimponibles fill three 99-by-2 arrays and then reads cursor 0 of the
 * default data store. For each row with a nonzero FunId, it calls pusarach to compute two
 * 99-element total arrays whenever the row's key differs from the previous row's. It then issues
 * one UPDATE per matching column name in AV28VecCamDes, each committed at once. initialize must
 * run before executePrivate, because it allocates the arrays and wires the cursor buffers to the
 * provider.
 */
using System;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Mail;
using GeneXus.Mail.Security;
using GeneXus.Data;
using GeneXus.Data.Types;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Reorganization;
using GeneXus.Util;
using GeneXus.Security.SDTAccessPolicy;
namespace GeneXus.Programs
{
	/// <summary>
	/// Stored Procedure: pcargaach
	/// </summary>
	public class pcargaach : GXProcedure
	{
		public pcargaach( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			// Three data stores are looked up by name, and only dsDefault runs the built UPDATE
			// statements.
			dsTELLAVIO_MASTER = this.context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = this.context.GetDataStore("Master");
			dsDefault = this.context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public pcargaach( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = this.context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = this.context.GetDataStore("Master");
			dsDefault = this.context.GetDataStore("Default");
		}

		/// <summary>
		/// aP6_Cant sets how many leading entries of aP5_VecCamDes are read, so it must not exceed
		/// that array's length.
		/// </summary>
		public void execute( string aP0_Tabla ,
							 DateTime aP1_FechaACH ,
							 decimal aP2_CotiACH ,
							 DateTime aP3_IniAguiACH ,
							 DateTime aP4_FinAguiACH ,
							 string[] aP5_VecCamDes ,
							 short aP6_Cant ,
							 string aP7_log )
		{
			this.AV25Tabla = aP0_Tabla;
			this.AV13FechaACH = aP1_FechaACH;
			this.AV12CotiACH = aP2_CotiACH;
			this.AV20IniAguiACH = aP3_IniAguiACH;
			this.AV15FinAguiACH = aP4_FinAguiACH;
			this.AV28VecCamDes = aP5_VecCamDes;
			this.AV11Cant = aP6_Cant;
			this.AV21log = aP7_log;
			initialize();
			executePrivate();
		}

		public void executeSubmit( string aP0_Tabla ,
								   DateTime aP1_FechaACH ,
								   decimal aP2_CotiACH ,
								   DateTime aP3_IniAguiACH ,
								   DateTime aP4_FinAguiACH ,
								   string[] aP5_VecCamDes ,
								   short aP6_Cant ,
								   string aP7_log )
		{
			pcargaach objpcargaach;
			objpcargaach = new pcargaach();
			objpcargaach.AV25Tabla = aP0_Tabla;
			objpcargaach.AV13FechaACH = aP1_FechaACH;
			objpcargaach.AV12CotiACH = aP2_CotiACH;
			objpcargaach.AV20IniAguiACH = aP3_IniAguiACH;
			objpcargaach.AV15FinAguiACH = aP4_FinAguiACH;
			objpcargaach.AV28VecCamDes = aP5_VecCamDes;
			objpcargaach.AV11Cant = aP6_Cant;
			objpcargaach.AV21log = aP7_log;
			objpcargaach.context.SetSubmitInitialConfig(context);
			objpcargaach.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objpcargaach);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pcargaach)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The three arrays are passed by reference and must already be allocated by
			// initialize, which gives each 99 rows of two decimals. They are handed on, filled, to
			// every pusarach call.
			new papoimponibles(context ).execute( ref  AV18ImponMontep, ref  AV17ImponIRPF, ref  AV16ImponIRNR);
			/* Using cursor P00942 */
			pr_default.execute(0);
			// Each pass copies the current row out of the one-element P00942 buffers, which the
			// provider refills on execute and readNext. The n-prefixed flags carry whether each
			// column was null.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A81FunId = P00942_A81FunId[0];
				n81FunId = P00942_n81FunId[0];
				A82FunAL = P00942_A82FunAL[0];
				n82FunAL = P00942_n82FunAL[0];
				A147FunFecReco = P00942_A147FunFecReco[0];
				n147FunFecReco = P00942_n147FunFecReco[0];
				A153AumId = P00942_A153AumId[0];
				n153AumId = P00942_n153AumId[0];
				A1412Id = P00942_A1412Id[0];
				n1412Id = P00942_n1412Id[0];
				// Rows whose FunId is zero are skipped entirely, column updates included.
				if ( ! ( 0 == A81FunId ) )
				{
					// The previous key starts as zero, MinValue, zero and zero, so the first row
					// with a nonzero FunId always makes the call. After that, consecutive rows
					// with the same FunId, recognition date (time ignored), AumId and FunAL reuse
					// the totals already in AV8AcuHist and AV9AcuHistCC. A key seen again after a
					// different one triggers a fresh call.
					if ( ( A81FunId != AV34AntFunId ) || ( DateTimeUtil.ResetTime( A147FunFecReco) != DateTimeUtil.ResetTime( AV35AntFunFecRecono) ) || ( A153AumId != AV36AntAumId ) || ( A82FunAL != AV37AntFunAL ) )
					{
						// These temporaries are reset before each call because they are passed by
						// reference and the callee may change them.
						GXt_int1 = 0;
						GXt_char2 = "S";
						new pusarach(context ).execute( ref  AV13FechaACH, ref  AV12CotiACH, ref  GXt_int1, ref  A81FunId, ref  A147FunFecReco, ref  A153AumId, ref  GXt_char2, ref  AV20IniAguiACH, ref  AV15FinAguiACH, ref  AV8AcuHist, ref  AV9AcuHistCC, ref  AV32WMovCCId, ref  AV31WMovCarId, ref  AV30WFunCCId, ref  AV29WFunCarId, ref  AV40WMovRefAux, ref  AV39WFunRefAux, ref  AV22OpeCargo, ref  AV23OpeCCosto, ref  AV41OpeRefAux, ref  A82FunAL, ref  AV27TLId, ref  AV26TLAdelanto, ref  AV18ImponMontep, ref  AV17ImponIRPF, ref  AV38fileavisosPath, ref  AV10Cancelar);
						// The key is stored after the call, taking the values as they stand once
						// pusarach returns.
						AV34AntFunId = A81FunId;
						AV35AntFunFecRecono = A147FunFecReco;
						AV36AntAumId = A153AumId;
						AV37AntFunAL = A82FunAL;
					}
					AV33x = 1;
					// Entries are checked in order, 1-based, with AV33x-1 as the array index;
					// names matching neither prefix are ignored.
					while ( ( AV33x <= AV11Cant ) )
					{
						// The "ACHCC" test must come before the "ACH" test, because every "ACHCC"
						// name also begins with "ACH". Example: "ACHCC12" reads index 12 and
						// writes AV9AcuHistCC[11], while "ACH3" reads index 3 and writes
						// AV8AcuHist[2].
						if ( ( StringUtil.StrCmp(StringUtil.Substring( AV28VecCamDes[AV33x-1], 1, 5), "ACHCC") == 0 ) )
						{
							// The text after the prefix is parsed as a number and cast to short.
							// It must lie between 1 and 99 to address the 99-element totals.
							AV19Ind = (short)(NumberUtil.Val( StringUtil.Substring( AV28VecCamDes[AV33x-1], 6, 100), "."));
							// The trimmed entry itself is the column name. The total is formatted
							// by Str with 12 digits and 2 decimals and then trimmed, and the row
							// is chosen by the cursor's Id.
							AV24Sql = "UPDATE "+AV25Tabla+" SET "+StringUtil.Trim( AV28VecCamDes[AV33x-1])+"="+StringUtil.Trim( StringUtil.Str( AV9AcuHistCC[AV19Ind-1], 12, 2))+" WHERE Id = "+StringUtil.Trim( StringUtil.Str( A1412Id, 10, 0));
							cmdBuffer=" "+AV24Sql;
							// Each statement gets its own command on the default store, which is
							// run once and dropped before the commit.
							RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault,0,true,false,null);
							RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
							// Committing inside the loop makes each column update durable on its
							// own, so a failure partway leaves the earlier updates in place.
							this.context.CommitDataStores( "pcargaach",pr_default);
						}
						else if ( ( StringUtil.StrCmp(StringUtil.Substring( AV28VecCamDes[AV33x-1], 1, 3), "ACH") == 0 ) )
						{
							AV19Ind = (short)(NumberUtil.Val( StringUtil.Substring( AV28VecCamDes[AV33x-1], 4, 100), "."));
							AV24Sql = "UPDATE "+AV25Tabla+" SET "+StringUtil.Trim( AV28VecCamDes[AV33x-1])+"="+StringUtil.Trim( StringUtil.Str( AV8AcuHist[AV19Ind-1], 12, 2))+" WHERE Id = "+StringUtil.Trim( StringUtil.Str( A1412Id, 10, 0));
							cmdBuffer=" "+AV24Sql;
							RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault,0,true,false,null);
							RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
							RGZ.ExecuteStmt();
							RGZ.Drop();
							this.context.CommitDataStores( "pcargaach",pr_default);
						}
						AV33x = (short)(AV33x+1);
					}
				}
				pr_default.readNext(0);
			}
			pr_default.close(0);
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			GX_I = 1;
			AV18ImponMontep = new decimal [99][] ;
			while ( ( GX_I <= 99 ) )
			{
				AV18ImponMontep[ GX_I - 1] = new decimal [2] ;
				GX_I = (short)(GX_I+1);
			}
			GX_I = 1;
			AV17ImponIRPF = new decimal [99][] ;
			while ( ( GX_I <= 99 ) )
			{
				AV17ImponIRPF[ GX_I - 1] = new decimal [2] ;
				GX_I = (short)(GX_I+1);
			}
			GX_I = 1;
			AV16ImponIRNR = new decimal [99][] ;
			while ( ( GX_I <= 99 ) )
			{
				AV16ImponIRNR[ GX_I - 1] = new decimal [2] ;
				GX_I = (short)(GX_I+1);
			}
			GX_I = 1;
			scmdbuf = "";
			// These one-element buffers are handed to the provider below as cursor 0's result
			// slots, so they must exist before pr_default is created.
			P00942_A81FunId = new int[1] ;
			P00942_n81FunId = new bool[] {false} ;
			P00942_A82FunAL = new short[1] ;
			P00942_n82FunAL = new bool[] {false} ;
			P00942_A147FunFecReco = new DateTime[] {DateTime.MinValue} ;
			P00942_n147FunFecReco = new bool[] {false} ;
			P00942_A153AumId = new short[1] ;
			P00942_n153AumId = new bool[] {false} ;
			P00942_A1412Id = new long[1] ;
			P00942_n1412Id = new bool[] {false} ;
			A147FunFecReco = DateTime.MinValue;
			AV35AntFunFecRecono = DateTime.MinValue;
			GXt_char2 = "";
			// Both totals arrays get 99 elements here and are then filled by pusarach through its
			// ref parameters.
			AV8AcuHist = new decimal [99] ;
			AV9AcuHistCC = new decimal [99] ;
			AV32WMovCCId = "";
			AV30WFunCCId = "";
			AV40WMovRefAux = "";
			AV39WFunRefAux = "";
			AV22OpeCargo = "";
			AV23OpeCCosto = "";
			AV41OpeRefAux = "";
			AV27TLId = "";
			AV26TLAdelanto = "";
			AV38fileavisosPath = "";
			AV10Cancelar = "";
			AV24Sql = "";
			cmdBuffer = "";
			// The TELLAVIO_MASTER and Master providers are built with no cursors. Only pr_default
			// carries a result layout, listed in the order the row fields are read.
			pr_tellavio_master = new DataStoreProvider(context, new GeneXus.Programs.pcargaach__tellavio_master(),
				new Object[][] {
				}
			);
			pr_master = new DataStoreProvider(context, new GeneXus.Programs.pcargaach__master(),
				new Object[][] {
				}
			);
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.pcargaach__default(),
				new Object[][]{
				new Object[] {
				P00942_A81FunId, P00942_n81FunId, P00942_A82FunAL, P00942_n82FunAL, P00942_A147FunFecReco, P00942_n147FunFecReco, P00942_A153AumId, P00942_n153AumId, P00942_A1412Id, P00942_n1412Id
				}
				}
			);
			/* GeneXus formulas */
			context.Gx_err = 0;
		}

		private short AV11Cant ;
		private short A82FunAL ;
		private short A153AumId ;
		private short AV36AntAumId ;
		private short AV37AntFunAL ;
		private short GXt_int1 ;
		private short AV31WMovCarId ;
		private short AV29WFunCarId ;
		private short AV33x ;
		private short AV19Ind ;
		private short GX_I ;
		private int A81FunId ;
		private int AV34AntFunId ;
		private long A1412Id ;
		private decimal AV12CotiACH ;
		private decimal[][] AV18ImponMontep ;
		private decimal[][] AV17ImponIRPF ;
		private decimal[][] AV16ImponIRNR ;
		private decimal[] AV8AcuHist ;
		private decimal[] AV9AcuHistCC ;
		private string AV25Tabla ;
		private string[] AV28VecCamDes ;
		private string AV21log ;
		private string scmdbuf ;
		private string GXt_char2 ;
		private string AV32WMovCCId ;
		private string AV30WFunCCId ;
		private string AV40WMovRefAux ;
		private string AV39WFunRefAux ;
		private string AV22OpeCargo ;
		private string AV23OpeCCosto ;
		private string AV41OpeRefAux ;
		private string AV27TLId ;
		private string AV26TLAdelanto ;
		private string AV38fileavisosPath ;
		private string AV10Cancelar ;
		private string AV24Sql ;
		private string cmdBuffer ;
		private DateTime AV13FechaACH ;
		private DateTime AV20IniAguiACH ;
		private DateTime AV15FinAguiACH ;
		private DateTime A147FunFecReco ;
		private DateTime AV35AntFunFecRecono ;
		private bool n81FunId ;
		private bool n82FunAL ;
		private bool n147FunFecReco ;
		private bool n153AumId ;
		private bool n1412Id ;
		private GeneXus.Data.IGxDataStore dsTELLAVIO_MASTER ;
		private GeneXus.Data.IGxDataStore dsMaster ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private int[] P00942_A81FunId ;
		private bool[] P00942_n81FunId ;
		private short[] P00942_A82FunAL ;
		private bool[] P00942_n82FunAL ;
		private DateTime[] P00942_A147FunFecReco ;
		private bool[] P00942_n147FunFecReco ;
		private short[] P00942_A153AumId ;
		private bool[] P00942_n153AumId ;
		private long[] P00942_A1412Id ;
		private bool[] P00942_n1412Id ;
		private GeneXus.Data.ADO.GxCommand RGZ ;
		private IDataStoreProvider pr_tellavio_master ;
		private IDataStoreProvider pr_master ;
	}

	/// <summary>
	/// Declares no cursors for the TELLAVIO_MASTER store: getCursors returns an empty array and
	/// getResults does nothing, so its provider runs no queries.
	/// </summary>
	public class pcargaach__tellavio_master : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 };
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// The static definition array is built once and then shared by all instances; here it
			// is empty.
			if ( def == null )
			{
				 def = new CursorDef[] {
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

	/// <summary>
	/// Same empty cursor set for the store reported as "MASTER".
	/// </summary>
	public class pcargaach__master : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 };
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 def = new CursorDef[] {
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
			return "MASTER";
		}

	}

}
