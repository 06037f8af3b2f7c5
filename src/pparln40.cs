/*
 * Reads the numeric ParValorNu column of one Parametr row and returns it as a short. Callers pass
 * the three key values and an in/out value through execute, executeUdp or executeSubmit.
 * initialize must run first: it allocates the row buffers and binds pr_default to the
 * pparln40__default cursor. executePrivate then opens cursor 0, copies the first matching row's
 * value into AV8ParValNum and calls cleanup.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Programs;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
	/// <summary>
	/// Stored Procedure: pparln40. Reads the numeric value (4,0) of a parameter (Parametr) by table,
	/// name and index; the value stays as it was when the parameter is not there.
	/// </summary>
	public class pparln40 : GXProcedure
	{
		/// <summary>
		/// Creates its own context and loads the data stores; setting IsMain to true makes cleanup
		/// close those connections afterwards.
		/// </summary>
		public pparln40( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		/// <summary>
		/// Shares the caller's context, so IsMain is false and cleanup leaves that context's
		/// connections open for the caller.
		/// </summary>
		public pparln40( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// The three key arguments are written back unchanged; only the fourth argument can receive
		/// a new value.
		/// </summary>
		public void execute( ref string aP0_ParTabla ,
		                     ref string aP1_ParParamet ,
		                     ref short aP2_ParIndice ,
		                     ref short aP3_ParValNum )
		{
			this.A309ParTabla = aP0_ParTabla;
			this.A310ParParamet = aP1_ParParamet;
			this.A311ParIndice = aP2_ParIndice;
			this.AV8ParValNum = aP3_ParValNum;
			initialize();
			executePrivate();
			aP0_ParTabla=this.A309ParTabla;
			aP1_ParParamet=this.A310ParParamet;
			aP2_ParIndice=this.A311ParIndice;
			aP3_ParValNum=this.AV8ParValNum;
		}

		/// <summary>
		/// The private field aP3_ParValNum serves as the in/out value here. Its starting value is 0
		/// on a new instance, or the previous result after an earlier call on the same instance,
		/// and that starting value is what gets returned when no row is copied.
		/// </summary>
		public short executeUdp( ref string aP0_ParTabla ,
		                         ref string aP1_ParParamet ,
		                         ref short aP2_ParIndice )
		{
			execute(ref aP0_ParTabla, ref aP1_ParParamet, ref aP2_ParIndice, ref aP3_ParValNum);
			return AV8ParValNum ;
		}

		/// <summary>
		/// Runs the lookup on a new instance queued to the thread pool and returns at once. The ref
		/// arguments are copied back from this instance's fields, which the queued run does not
		/// touch, so they never carry the value that run reads.
		/// </summary>
		public void executeSubmit( ref string aP0_ParTabla ,
		                           ref string aP1_ParParamet ,
		                           ref short aP2_ParIndice ,
		                           ref short aP3_ParValNum )
		{
			pparln40 objpparln40;
			objpparln40 = new pparln40();
			objpparln40.A309ParTabla = aP0_ParTabla;
			objpparln40.A310ParParamet = aP1_ParParamet;
			objpparln40.A311ParIndice = aP2_ParIndice;
			objpparln40.AV8ParValNum = aP3_ParValNum;
			objpparln40.context.SetSubmitInitialConfig(context);
			objpparln40.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpparln40);
			aP0_ParTabla=this.A309ParTabla;
			aP1_ParParamet=this.A310ParParamet;
			aP2_ParIndice=this.A311ParIndice;
			aP3_ParValNum=this.AV8ParValNum;
		}

		/// <summary>
		/// Any exception from the background run is written to the event log under
		/// "PlanCapacitacion" and then rethrown on the pool thread.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pparln40)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* Using cursor P00A22 */
			pr_default.execute(0, new Object[] {A309ParTabla, A310ParParamet, A311ParIndice});
			while ( (pr_default.getStatus(0) != 101) )
			{
				// Only the first fetched row is used, because the loop breaks after one pass.
				A15ParValorNu = P00A22_A15ParValorNu[0];
				// The explicit decimal-to-short cast drops the fraction, so 12.7 becomes 12. A
				// value outside -32768..32767 throws OverflowException.
				AV8ParValNum = (short)(A15ParValorNu);
				/* Exit For each command. Update data (if necessary), close cursors & exit. */
				if (true) break;
			}
			pr_default.close(0);
			cleanup();
		}

		/// <summary>
		/// Connections are closed only when this instance created its own context (IsMain); a
		/// nested call leaves them to the caller.
		/// </summary>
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
		/// Each one-element array receives one column of the current row. Their order must match
		/// buf[0]..buf[3] in pparln40__default.getResults, which casts each buffer by position.
		/// </summary>
		public override void initialize( )
		{
			P00A22_A309ParTabla = new string[] {""} ;
			P00A22_A310ParParamet = new string[] {""} ;
			P00A22_A311ParIndice = new short[1] ;
			P00A22_A15ParValorNu = new decimal[1] ;
			pr_default = new DataStoreProvider(context, new pparln40__default(),
				new Object[][] {
					new Object[] {
					P00A22_A309ParTabla, P00A22_A310ParParamet, P00A22_A311ParIndice, P00A22_A15ParValorNu
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short A311ParIndice ;
		private short AV8ParValNum ;
		/// <summary>
		/// Holds the raw ParValorNu from the row as a decimal until it is narrowed into
		/// AV8ParValNum.
		/// </summary>
		private decimal A15ParValorNu ;
		private string A309ParTabla ;
		private string A310ParParamet ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private string aP0_ParTabla ;
		private string aP1_ParParamet ;
		private short aP2_ParIndice ;
		private short aP3_ParValNum ;
		private IDataStoreProvider pr_default ;
		private string[] P00A22_A309ParTabla ;
		private string[] P00A22_A310ParParamet ;
		private short[] P00A22_A311ParIndice ;
		private decimal[] P00A22_A15ParValorNu ;
	}

}
