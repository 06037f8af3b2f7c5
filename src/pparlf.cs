/*
 * Looks up the date value of a Parametr row by table, parameter and index, and passes it back
 * through ref parameters. execute copies the three keys and the incoming date into fields,
 * initialize binds the P000Q2 buffers to the cursor from pparlf__default, and executePrivate
 * copies the date of the first matching row into AV8ParValFec. Because initialize does not reset
 * that field, a lookup that finds no row returns the date the caller passed in. The key fields are
 * also copied back, but executePrivate does not change them.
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
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
	public class pparlf : GXProcedure
	{
		public pparlf( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public pparlf( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// All four arguments are ref: the keys go in and come back unchanged, and the date goes in
		/// as the fallback and comes back as the result.
		/// </summary>
		public void execute( ref string aP0_ParTabla ,
                             ref string aP1_ParParamet ,
                             ref short aP2_ParIndice ,
                             ref DateTime aP3_ParValFec )
		{
			this.A309ParTabla = aP0_ParTabla;
			this.A310ParParamet = aP1_ParParamet;
			this.A311ParIndice = aP2_ParIndice;
			// Seeding the result with the caller's date is what makes it the value returned when
			// no row matches.
			this.AV8ParValFec = aP3_ParValFec;
			initialize();
			executePrivate();
			aP0_ParTabla=this.A309ParTabla;
			aP1_ParParamet=this.A310ParParamet;
			aP2_ParIndice=this.A311ParIndice;
			aP3_ParValFec=this.AV8ParValFec;
		}

		/// <summary>
		/// The starting date comes from the aP3_ParValFec field, so with no matching row the return
		/// value is that field's current value.
		/// </summary>
		public DateTime executeUdp( ref string aP0_ParTabla ,
                                    ref string aP1_ParParamet ,
                                    ref short aP2_ParIndice )
		{
			execute(ref aP0_ParTabla, ref aP1_ParParamet, ref aP2_ParIndice, ref aP3_ParValFec);
			return AV8ParValFec ;
		}

		/// <summary>
		/// The worker receives copies of the keys and the date on objpparlf, and the values written
		/// back here come from this instance.
		/// </summary>
		public void executeSubmit( ref string aP0_ParTabla ,
                                   ref string aP1_ParParamet ,
                                   ref short aP2_ParIndice ,
                                   ref DateTime aP3_ParValFec )
		{
			pparlf objpparlf;
			objpparlf = new pparlf();
			objpparlf.A309ParTabla = aP0_ParTabla;
			objpparlf.A310ParParamet = aP1_ParParamet;
			objpparlf.A311ParIndice = aP2_ParIndice;
			objpparlf.AV8ParValFec = aP3_ParValFec;
			objpparlf.context.SetSubmitInitialConfig(context);
			objpparlf.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpparlf);
			aP0_ParTabla=this.A309ParTabla;
			aP1_ParParamet=this.A310ParParamet;
			aP2_ParIndice=this.A311ParIndice;
			aP3_ParValFec=this.AV8ParValFec;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pparlf)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* Using cursor P000Q2 */
			pr_default.execute(0, new Object[] {A309ParTabla, A310ParParamet, A311ParIndice});
			// The body runs at most once because of the break, so only the first matching row is
			// read and its ParValorFe replaces the date.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A14ParValorFe = P000Q2_A14ParValorFe[0];
				AV8ParValFec = A14ParValorFe;
				/* Exit For each command. Update data (if necessary), close cursors & exit. */
				if (true) break;
			}
			// The cursor is closed whether or not a row was found, and cleanup follows on the same
			// path.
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
		/// All four buffers are bound to the cursor, but only P000Q2_A14ParValorFe is read after
		/// each fetch.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			P000Q2_A309ParTabla = new string[] {""} ;
			P000Q2_A310ParParamet = new string[] {""} ;
			P000Q2_A311ParIndice = new short[1] ;
			P000Q2_A14ParValorFe = new DateTime[] {DateTime.MinValue} ;
			A14ParValorFe = DateTime.MinValue;
			pr_default = new DataStoreProvider(context, new pparlf__default(),
				new Object[][] {
					new Object[] {
					P000Q2_A309ParTabla, P000Q2_A310ParParamet, P000Q2_A311ParIndice, P000Q2_A14ParValorFe
					}
					}
				);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short A311ParIndice ;
		private string A309ParTabla ;
		private string A310ParParamet ;
		private string scmdbuf ;
		private DateTime AV8ParValFec ;
		private DateTime A14ParValorFe ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private string aP0_ParTabla ;
		private string aP1_ParParamet ;
		private short aP2_ParIndice ;
		private DateTime aP3_ParValFec ;
		private IDataStoreProvider pr_default ;
		private string[] P000Q2_A309ParTabla ;
		private string[] P000Q2_A310ParParamet ;
		private short[] P000Q2_A311ParIndice ;
		private DateTime[] P000Q2_A14ParValorFe ;
	}

}
