/*
 * Reads one value row of FunAtrVa, keyed by FunId, FunAL and FunAId, and returns its date, numeric
 * and text values through three out parameters. execute loads the keys into fields, resets the
 * outputs, and then initialize binds the one-element buffers to the cursor supplied by
 * pgetvalatradicional__default. executePrivate then copies the first matching row into the output
 * fields. If no row matches, the outputs keep DateTime.MinValue, 0 and an empty string. The helper
 * class in this file supplies the SQL and the column-to-buffer mapping the procedure depends on.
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
	public class pgetvalatradicional : GXProcedure
	{
		public pgetvalatradicional( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("GenteagCarmine");
		}

		public pgetvalatradicional( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// The three key arguments become the cursor parameters in the same order: FunId, FunAL,
		/// FunAId.
		/// </summary>
		public void execute( int aP0_FunId ,
							 short aP1_FunAL ,
							 short aP2_FunAId ,
							 out DateTime aP3_FunAValF ,
							 out decimal aP4_FunAValN ,
							 out string aP5_FunAValor )
		{
			this.AV8FunId = aP0_FunId;
			this.AV9FunAL = aP1_FunAL;
			this.AV10FunAId = aP2_FunAId;
			// These defaults are what the caller receives when no FunAtrVa row matches the keys.
			this.AV11FunAValF = DateTime.MinValue ;
			this.AV12FunAValN = 0 ;
			this.AV13FunAValor = "" ;
			initialize();
			executePrivate();
			aP3_FunAValF=this.AV11FunAValF;
			aP4_FunAValN=this.AV12FunAValN;
			aP5_FunAValor=this.AV13FunAValor;
		}

		/// <summary>
		/// Returns the text value as the function result while the date and number still come back
		/// through out parameters; the text's out target is a field.
		/// </summary>
		public string executeUdp( int aP0_FunId ,
								  short aP1_FunAL ,
								  short aP2_FunAId ,
								  out DateTime aP3_FunAValF ,
								  out decimal aP4_FunAValN )
		{
			execute(aP0_FunId, aP1_FunAL, aP2_FunAId, out aP3_FunAValF, out aP4_FunAValN, out aP5_FunAValor);
			return AV13FunAValor ;
		}

		/// <summary>
		/// The worker fills only objpgetvalatradicional's fields, and the outputs here are copied
		/// from this instance.
		/// </summary>
		public void executeSubmit( int aP0_FunId ,
								   short aP1_FunAL ,
								   short aP2_FunAId ,
								   out DateTime aP3_FunAValF ,
								   out decimal aP4_FunAValN ,
								   out string aP5_FunAValor )
		{
			pgetvalatradicional objpgetvalatradicional;
			objpgetvalatradicional = new pgetvalatradicional();
			objpgetvalatradicional.AV8FunId = aP0_FunId;
			objpgetvalatradicional.AV9FunAL = aP1_FunAL;
			objpgetvalatradicional.AV10FunAId = aP2_FunAId;
			objpgetvalatradicional.AV11FunAValF = DateTime.MinValue ;
			objpgetvalatradicional.AV12FunAValN = 0 ;
			objpgetvalatradicional.AV13FunAValor = "" ;
			objpgetvalatradicional.context.SetSubmitInitialConfig(context);
			objpgetvalatradicional.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpgetvalatradicional);
			aP3_FunAValF=this.AV11FunAValF;
			aP4_FunAValN=this.AV12FunAValN;
			aP5_FunAValor=this.AV13FunAValor;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pgetvalatradicional)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		/// <summary>
		/// The keys are passed in the order the cursor's ParDef list declares them; the values
		/// travel through the P006U2 buffers filled by getResults.
		/// </summary>
		void executePrivate( )
		{
			/* Using cursor P006U2 */
			pr_default.execute(0, new Object[] {AV8FunId, AV9FunAL, AV10FunAId});
			// The loop body runs at most once because of the break, so with duplicate matches only
			// the first row in FunId, FunAL, FunAId order is used.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1210FunAValF = P006U2_A1210FunAValF[0];
				A1209FunAValN = P006U2_A1209FunAValN[0];
				A1208FunAValor = P006U2_A1208FunAValor[0];
				AV11FunAValF = A1210FunAValF;
				AV12FunAValN = A1209FunAValN;
				AV13FunAValor = A1208FunAValor;
				/* Exit For each command. Update data (if necessary), close cursors & exit. */
				if (true) break;
			}
			// The cursor is closed whether or not a row was found, before cleanup releases the
			// connections.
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
		/// The buffers are rebuilt on every run, and their order in the array passed to
		/// DataStoreProvider must match the slot indexes used by getResults.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			P006U2_A1210FunAValF = new DateTime[] {DateTime.MinValue} ;
			P006U2_A1209FunAValN = new decimal[1] ;
			P006U2_A1208FunAValor = new string[] {""} ;
			A1210FunAValF = DateTime.MinValue;
			A1208FunAValor = "";
			pr_default = new DataStoreProvider(context, new pgetvalatradicional__default(),
				new Object[][] {
					new Object[] {
					P006U2_A1210FunAValF, P006U2_A1209FunAValN, P006U2_A1208FunAValor
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short AV9FunAL ;
		private short AV10FunAId ;
		private int AV8FunId ;
		private decimal AV12FunAValN ;
		private decimal A1209FunAValN ;
		private string AV13FunAValor ;
		private string scmdbuf ;
		private string A1208FunAValor ;
		private DateTime AV11FunAValF ;
		private DateTime A1210FunAValF ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private DateTime[] P006U2_A1210FunAValF ;
		private decimal[] P006U2_A1209FunAValN ;
		private string[] P006U2_A1208FunAValor ;
		private DateTime aP3_FunAValF ;
		private decimal aP4_FunAValN ;
		private string aP5_FunAValor ;
	}

	/// <summary>
	/// Supplies the FunAtrVa lookup and its result mapping for pgetvalatradicional.
	/// </summary>
	public class pgetvalatradicional__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// Static, so the definition is built once on the first getCursors call and shared by every
		/// instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP006U2;
				// Int16 parameters carry FunAL and FunAId, matching the short fields that the
				// procedure passes.
				prmP006U2 = new Object[] {
				new ParDef("@AV8FunId",GXType.Int32,9,0) ,
				new ParDef("@AV9FunAL",GXType.Int16,4,0) ,
				new ParDef("@AV10FunAId",GXType.Int16,4,0)
				};
				def= new CursorDef[] {
					new CursorDef("P006U2", "SELECT [FunAValF], [FunAValN], [FunAValor] FROM [FunAtrVa] WITH (NOLOCK) WHERE [FunId] = @AV8FunId and [FunAL] = @AV9FunAL and [FunAId] = @AV10FunAId ORDER BY [FunId], [FunAL], [FunAId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006U2,1, GxCacheFrequency.OFF ,false,true )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				// Columns are read by 1-based position into buffer slots 0 to 2; the text column
				// is read with a length of 100, and no null flags are kept for this cursor.
				case 0 :
					((DateTime[]) buf[0])[0] = rslt.getGXDate(1);
					((decimal[]) buf[1])[0] = rslt.getDecimal(2);
					((string[]) buf[2])[0] = rslt.getString(3, 100);
					return;
			}
		}

	}

}
