/*
 * Looks up one parameter row by its three-part key and returns its character, numeric and date
 * values. execute copies the key and the caller's current values into fields, executePrivate opens
 * cursor P00142 through pr_default with the key, copies the first row's values into the output
 * fields and stops, and execute then writes all six back through the ref parameters.
 * pparamlee__default defines that cursor's SQL and maps its columns into the buffer arrays that
 * initialize binds.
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
	public class pparamlee : GXProcedure
	{
		public pparamlee( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public pparamlee( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// With no matching row the three value parameters come back unchanged, so the caller's
		/// incoming values act as defaults; the key parameters are returned as passed.
		/// </summary>
		public void execute( ref string aP0_ParTabla ,
                             ref string aP1_ParParamet ,
                             ref short aP2_ParIndice ,
                             ref string aP3_ValorCar ,
                             ref decimal aP4_ValorNum ,
                             ref DateTime aP5_ValorFec )
		{
			this.A309ParTabla = aP0_ParTabla;
			this.A310ParParamet = aP1_ParParamet;
			this.A311ParIndice = aP2_ParIndice;
			this.AV8ValorCar = aP3_ValorCar;
			this.AV9ValorNum = aP4_ValorNum;
			this.AV10ValorFec = aP5_ValorFec;
			initialize();
			executePrivate();
			aP0_ParTabla=this.A309ParTabla;
			aP1_ParParamet=this.A310ParParamet;
			aP2_ParIndice=this.A311ParIndice;
			aP3_ValorCar=this.AV8ValorCar;
			aP4_ValorNum=this.AV9ValorNum;
			aP5_ValorFec=this.AV10ValorFec;
		}

		/// <summary>
		/// aP5_ValorFec is a field, so the first call passes DateTime.MinValue as the date default
		/// and later calls on the same instance pass the date written back by the previous call.
		/// </summary>
		public DateTime executeUdp( ref string aP0_ParTabla ,
                                    ref string aP1_ParParamet ,
                                    ref short aP2_ParIndice ,
                                    ref string aP3_ValorCar ,
                                    ref decimal aP4_ValorNum )
		{
			execute(ref aP0_ParTabla, ref aP1_ParParamet, ref aP2_ParIndice, ref aP3_ValorCar, ref aP4_ValorNum, ref aP5_ValorFec);
			return AV10ValorFec ;
		}

		/// <summary>
		/// The lookup runs in a queued copy; the ref parameters receive this instance's fields, not
		/// the row read by that copy.
		/// </summary>
		public void executeSubmit( ref string aP0_ParTabla ,
                                   ref string aP1_ParParamet ,
                                   ref short aP2_ParIndice ,
                                   ref string aP3_ValorCar ,
                                   ref decimal aP4_ValorNum ,
                                   ref DateTime aP5_ValorFec )
		{
			pparamlee objpparamlee;
			objpparamlee = new pparamlee();
			objpparamlee.A309ParTabla = aP0_ParTabla;
			objpparamlee.A310ParParamet = aP1_ParParamet;
			objpparamlee.A311ParIndice = aP2_ParIndice;
			objpparamlee.AV8ValorCar = aP3_ValorCar;
			objpparamlee.AV9ValorNum = aP4_ValorNum;
			objpparamlee.AV10ValorFec = aP5_ValorFec;
			objpparamlee.context.SetSubmitInitialConfig(context);
			objpparamlee.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpparamlee);
			aP0_ParTabla=this.A309ParTabla;
			aP1_ParParamet=this.A310ParParamet;
			aP2_ParIndice=this.A311ParIndice;
			aP3_ValorCar=this.AV8ValorCar;
			aP4_ValorNum=this.AV9ValorNum;
			aP5_ValorFec=this.AV10ValorFec;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pparamlee)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* Using cursor P00142 */
			pr_default.execute(0, new Object[] {A309ParTabla, A310ParParamet, A311ParIndice});
			// The cursor is opened just above with the key bound in @ParTabla, @ParParamet,
			// @ParIndice order; status 101 ends the loop at once when no row matches.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A300ParValorCa = P00142_A300ParValorCa[0];
				A15ParValorNu = P00142_A15ParValorNu[0];
				A14ParValorFe = P00142_A14ParValorFe[0];
				// Only the value columns are copied out; the key columns read into the buffer are
				// not used.
				AV8ValorCar = A300ParValorCa;
				AV9ValorNum = A15ParValorNu;
				// After these copies the loop exits, so only the first row in key order is used.
				AV10ValorFec = A14ParValorFe;
				/* Exit For each command. Update data (if necessary), close cursors & exit. */
				if (true) break;
			}
			// The cursor is closed on both paths, found or not, before cleanup.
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

		public override void initialize( )
		{
			scmdbuf = "";
			// Each buffer has one slot that the cursor overwrites per row; string and date slots
			// start at "" and DateTime.MinValue.
			P00142_A309ParTabla = new string[] {""} ;
			P00142_A310ParParamet = new string[] {""} ;
			P00142_A311ParIndice = new short[1] ;
			P00142_A300ParValorCa = new string[] {""} ;
			P00142_A15ParValorNu = new decimal[1] ;
			P00142_A14ParValorFe = new DateTime[] {DateTime.MinValue} ;
			A300ParValorCa = "";
			A14ParValorFe = DateTime.MinValue;
			// Buffers are passed in the same order as getResults fills buf[0] to buf[5].
			pr_default = new DataStoreProvider(context, new pparamlee__default(),
				new Object[][] {
					new Object[] {
					P00142_A309ParTabla, P00142_A310ParParamet, P00142_A311ParIndice, P00142_A300ParValorCa, P00142_A15ParValorNu, P00142_A14ParValorFe
					}
					}
				);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short A311ParIndice ;
		private decimal AV9ValorNum ;
		private decimal A15ParValorNu ;
		private string A309ParTabla ;
		private string A310ParParamet ;
		private string AV8ValorCar ;
		private string scmdbuf ;
		private string A300ParValorCa ;
		private DateTime AV10ValorFec ;
		private DateTime A14ParValorFe ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private string aP0_ParTabla ;
		private string aP1_ParParamet ;
		private short aP2_ParIndice ;
		private string aP3_ValorCar ;
		private decimal aP4_ValorNum ;
		private DateTime aP5_ValorFec ;
		private IDataStoreProvider pr_default ;
		private string[] P00142_A309ParTabla ;
		private string[] P00142_A310ParParamet ;
		private short[] P00142_A311ParIndice ;
		private string[] P00142_A300ParValorCa ;
		private decimal[] P00142_A15ParValorNu ;
		private DateTime[] P00142_A14ParValorFe ;
	}

	/// <summary>
	/// Holds the SQL for the single cursor used by pparamlee and copies its result columns into the
	/// caller's buffers.
	/// </summary>
	public class pparamlee__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
               new ForEachCursor(def[0])
			 };
		}

		/// <summary>
		/// Static, so the definitions are built on the first cursorDefinitions call and shared by
		/// every instance afterwards.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			 if ( def == null )
			 {
				 Object[] prmP00142;
				 // Parameter sizes limit the key: ParTabla and ParParamet are 10-character values
				 // and ParIndice a 3-digit Int16.
				 prmP00142 = new Object[] {
				 new ParDef("@ParTabla",GXType.Char,10,0) ,
				 new ParDef("@ParParamet",GXType.Char,10,0) ,
				 new ParDef("@ParIndice",GXType.Int16,3,0)
				 };
				 // Reads with NOLOCK, so rows in uncommitted transactions can be seen; results are
				 // not cached.
				 def= new CursorDef[] {
					 new CursorDef("P00142", "SELECT [ParTabla], [ParParamet], [ParIndice], [ParValorCa], [ParValorNu], [ParValorFe] FROM [Parametr] WITH (NOLOCK) WHERE [ParTabla] = @ParTabla and [ParParamet] = @ParParamet and [ParIndice] = @ParIndice ORDER BY [ParTabla], [ParParamet], [ParIndice] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00142,1,GxCacheFrequency.OFF,false,true )
			 };
		 }
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
				// Column ordinals are 1-based; ParValorCa is read up to 100 characters and
				// ParValorFe as a date.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 10);
					((string[]) buf[1])[0] = rslt.getString(2, 10);
					((short[]) buf[2])[0] = rslt.getShort(3);
					((string[]) buf[3])[0] = rslt.getString(4, 100);
					((decimal[]) buf[4])[0] = rslt.getDecimal(5);
					((DateTime[]) buf[5])[0] = rslt.getGXDate(6);
					return;
			}
		}

	}

}
