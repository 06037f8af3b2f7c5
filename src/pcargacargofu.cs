/*
 * Looks up one CargosFu row for a FunId and copies its FunAL, FunMenJor, FunAdmObr, TraId,
 * FunCarId and FunCatId into a new SdtSDTCargoFuncionario returned to the caller. executePrivate
 * walks cursor 0 of pcargacargofu__default, whose rows arrive with the highest FunAL first, and
 * stops at the first row that matches. initialize must run before executePrivate because it
 * creates the one-element buffers and the provider they are bound to. If no row matches, the
 * returned object keeps the values it was created with.
 */
using System;
using System.Web;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Procedure;
namespace GeneXus.Programs {
	public class pcargacargofu : GXProcedure
	{
		/// <summary>
		/// Standalone construction: creates its own context, loads the data stores and marks the
		/// instance as main, so cleanup closes the connections.
		/// </summary>
		public pcargacargofu( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("GenteagCarmine");
		}

		/// <summary>
		/// Used when called from another program: shares that context and leaves its connections
		/// open at cleanup.
		/// </summary>
		public pcargacargofu( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( int aP0_FunId ,
							 short aP1_FunAl ,
							 DateTime aP2_Fecha ,
							 string aP3_FunFicto ,
							 out SdtSDTCargoFuncionario aP4_SDTCargoFuncionario )
		{
			this.AV8FunId = aP0_FunId;
			this.AV9FunAl = aP1_FunAl;
			this.AV10Fecha = aP2_Fecha;
			this.AV11FunFicto = aP3_FunFicto;
			this.AV12SDTCargoFuncionario = new SdtSDTCargoFuncionario(context) ;
			initialize();
			executePrivate();
			aP4_SDTCargoFuncionario=this.AV12SDTCargoFuncionario;
		}

		public SdtSDTCargoFuncionario executeUdp( int aP0_FunId ,
												  short aP1_FunAl ,
												  DateTime aP2_Fecha ,
												  string aP3_FunFicto )
		{
			execute(aP0_FunId, aP1_FunAl, aP2_Fecha, aP3_FunFicto, out aP4_SDTCargoFuncionario);
			return AV12SDTCargoFuncionario ;
		}

		/// <summary>
		/// Runs the lookup on a new instance through the thread pool; this call returns without
		/// waiting for it.
		/// </summary>
		public void executeSubmit( int aP0_FunId ,
								   short aP1_FunAl ,
								   DateTime aP2_Fecha ,
								   string aP3_FunFicto ,
								   out SdtSDTCargoFuncionario aP4_SDTCargoFuncionario )
		{
			pcargacargofu objpcargacargofu;
			objpcargacargofu = new pcargacargofu();
			objpcargacargofu.AV8FunId = aP0_FunId;
			objpcargacargofu.AV9FunAl = aP1_FunAl;
			objpcargacargofu.AV10Fecha = aP2_Fecha;
			objpcargacargofu.AV11FunFicto = aP3_FunFicto;
			objpcargacargofu.AV12SDTCargoFuncionario = new SdtSDTCargoFuncionario(context) ;
			objpcargacargofu.context.SetSubmitInitialConfig(context);
			objpcargacargofu.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpcargacargofu);
			aP4_SDTCargoFuncionario=this.AV12SDTCargoFuncionario;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pcargacargofu)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* Using cursor P006T2 */
			pr_default.execute(0, new Object[] {AV8FunId});
			// Reads until getStatus(0) returns 101; each readNext refills the P006T2 buffers with
			// the next row.
			while ( (pr_default.getStatus(0) != 101) )
			{
				// The n-prefixed flags record which nullable columns came back null.
				A81FunId = P006T2_A81FunId[0];
				A82FunAL = P006T2_A82FunAL[0];
				A150FunFecIngr = P006T2_A150FunFecIngr[0];
				A151FunFecBaja = P006T2_A151FunFecBaja[0];
				n151FunFecBaja = P006T2_n151FunFecBaja[0];
				A122FunMenJor = P006T2_A122FunMenJor[0];
				n122FunMenJor = P006T2_n122FunMenJor[0];
				A123FunAdmObr = P006T2_A123FunAdmObr[0];
				n123FunAdmObr = P006T2_n123FunAdmObr[0];
				A129TraId = P006T2_A129TraId[0];
				n129TraId = P006T2_n129TraId[0];
				A130FunCarId = P006T2_A130FunCarId[0];
				n130FunCarId = P006T2_n130FunCarId[0];
				A131FunCatId = P006T2_A131FunCatId[0];
				n131FunCatId = P006T2_n131FunCatId[0];
				// With FunAl 0, a row matches if it is in force on the date: started on or before
				// it, and either ending on or after it or having no end date (DateTime.MinValue).
				// Otherwise its FunAL must equal the requested one. A row with FunAL 0 also
				// matches through the second test. Dates are compared without time of day.
				// Example: FunAl 0, with FunAL 3 ended before the date and FunAL 2 still open,
				// takes row 2.
				if ( ( ( AV9FunAl == 0 ) && ( DateTimeUtil.ResetTime( A150FunFecIngr) <= DateTimeUtil.ResetTime( AV10Fecha) ) && ( ( DateTimeUtil.ResetTime( A151FunFecBaja) >= DateTimeUtil.ResetTime( AV10Fecha) ) || ( DateTime.MinValue == A151FunFecBaja ) ) ) || ( A82FunAL == AV9FunAl ) )
				{
					// Only the first matching row is copied; the break leaves the loop, so rows
					// with lower FunAL are never read.
					AV12SDTCargoFuncionario.gxTpr_Funal = A82FunAL;
					AV12SDTCargoFuncionario.gxTpr_Funmenjor = A122FunMenJor;
					AV12SDTCargoFuncionario.gxTpr_Funadmobr = A123FunAdmObr;
					AV12SDTCargoFuncionario.gxTpr_Traid = A129TraId;
					AV12SDTCargoFuncionario.gxTpr_Funcarid = A130FunCarId;
					AV12SDTCargoFuncionario.gxTpr_Funcatid = A131FunCatId;
					/* Exit For each command. Update data (if necessary), close cursors & exit. */
					if (true) break;
				}
				pr_default.readNext(0);
			}
			// Reached after a match or after the last row; the cursor is closed either way.
			pr_default.close(0);
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Creates the one-element buffers with empty defaults and hands them to the provider in
		/// the order getResults fills them.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			P006T2_A81FunId = new int[1] ;
			P006T2_A82FunAL = new short[1] ;
			P006T2_A150FunFecIngr = new DateTime[] {DateTime.MinValue} ;
			P006T2_A151FunFecBaja = new DateTime[] {DateTime.MinValue} ;
			P006T2_n151FunFecBaja = new bool[] {false} ;
			P006T2_A122FunMenJor = new string[] {""} ;
			P006T2_n122FunMenJor = new bool[] {false} ;
			P006T2_A123FunAdmObr = new string[] {""} ;
			P006T2_n123FunAdmObr = new bool[] {false} ;
			P006T2_A129TraId = new short[1] ;
			P006T2_n129TraId = new bool[] {false} ;
			P006T2_A130FunCarId = new short[1] ;
			P006T2_n130FunCarId = new bool[] {false} ;
			P006T2_A131FunCatId = new short[1] ;
			P006T2_n131FunCatId = new bool[] {false} ;
			A150FunFecIngr = DateTime.MinValue;
			A151FunFecBaja = DateTime.MinValue;
			A122FunMenJor = "";
			A123FunAdmObr = "";
			pr_default = new DataStoreProvider(context, new pcargacargofu__default(),
				new Object[][] {
					new Object[] {
					P006T2_A81FunId, P006T2_A82FunAL, P006T2_A150FunFecIngr, P006T2_A151FunFecBaja, P006T2_n151FunFecBaja, P006T2_A122FunMenJor, P006T2_n122FunMenJor, P006T2_A123FunAdmObr, P006T2_n123FunAdmObr, P006T2_A129TraId,
					P006T2_n129TraId, P006T2_A130FunCarId, P006T2_n130FunCarId, P006T2_A131FunCatId, P006T2_n131FunCatId
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short AV9FunAl ;
		private short A82FunAL ;
		private short A129TraId ;
		private short A130FunCarId ;
		private short A131FunCatId ;
		private int AV8FunId ;
		private int A81FunId ;
		private string AV11FunFicto ;
		private string scmdbuf ;
		private string A122FunMenJor ;
		private string A123FunAdmObr ;
		private DateTime AV10Fecha ;
		private DateTime A150FunFecIngr ;
		private DateTime A151FunFecBaja ;
		private bool n151FunFecBaja ;
		private bool n122FunMenJor ;
		private bool n123FunAdmObr ;
		private bool n129TraId ;
		private bool n130FunCarId ;
		private bool n131FunCatId ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private int[] P006T2_A81FunId ;
		private short[] P006T2_A82FunAL ;
		private DateTime[] P006T2_A150FunFecIngr ;
		private DateTime[] P006T2_A151FunFecBaja ;
		private bool[] P006T2_n151FunFecBaja ;
		private string[] P006T2_A122FunMenJor ;
		private bool[] P006T2_n122FunMenJor ;
		private string[] P006T2_A123FunAdmObr ;
		private bool[] P006T2_n123FunAdmObr ;
		private short[] P006T2_A129TraId ;
		private bool[] P006T2_n129TraId ;
		private short[] P006T2_A130FunCarId ;
		private bool[] P006T2_n130FunCarId ;
		private short[] P006T2_A131FunCatId ;
		private bool[] P006T2_n131FunCatId ;
		private SdtSDTCargoFuncionario aP4_SDTCargoFuncionario ;
		private SdtSDTCargoFuncionario AV12SDTCargoFuncionario ;
	}

	/// <summary>
	/// Holds the cursor definition and row reader for the lookup.
	/// </summary>
	public class pcargacargofu__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// Static, built once on first use and shared by all instances.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP006T2;
				prmP006T2 = new Object[] {
				new ParDef("@AV8FunId",GXType.Int32,9,0)
				};
				// Reads rows for one FunId without shared locks (NOLOCK), ordered by FunAL
				// descending; this order makes the first match in executePrivate the highest
				// matching FunAL.
				def= new CursorDef[] {
					new CursorDef("P006T2", "SELECT [FunId], [FunAL], [FunFecIngr], [FunFecBaja], [FunMenJor], [FunAdmObr], [TraId], [FunCarId], [FunCatId] FROM [CargosFu] WITH (NOLOCK) WHERE [FunId] = @AV8FunId ORDER BY [FunId], [FunAL] DESC ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006T2,100, GxCacheFrequency.OFF ,false,false )
				};
			}
		}

		/// <summary>
		/// FunId and FunAL have no null flag, and each later column is followed by one. Column 4
		/// (FunFecBaja) goes to buf[3] with its flag in buf[4], and column 9 (FunCatId) to buf[13]
		/// with its flag in buf[14]. The two text columns are read as one character each.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((DateTime[]) buf[2])[0] = rslt.getGXDate(3);
					((DateTime[]) buf[3])[0] = rslt.getGXDate(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((string[]) buf[5])[0] = rslt.getString(5, 1);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					((string[]) buf[7])[0] = rslt.getString(6, 1);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					((short[]) buf[9])[0] = rslt.getShort(7);
					((bool[]) buf[10])[0] = rslt.wasNull(7);
					((short[]) buf[11])[0] = rslt.getShort(8);
					((bool[]) buf[12])[0] = rslt.wasNull(8);
					((short[]) buf[13])[0] = rslt.getShort(9);
					((bool[]) buf[14])[0] = rslt.wasNull(9);
					return;
			}
		}

	}

}
