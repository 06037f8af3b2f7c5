/*
 * Writes a premium rate into every row of a caller-named table whose source row carries a nonzero
 * BSE code. executePrivate reads cursor 0 of pr_default row by row into the one-slot P00952
 * buffers bound in initialize, calls pcaltasbse for the rate, and issues an UPDATE on the default
 * data store keyed by the row's Id, committing after each row. The table name is checked by
 * IsSafeTableName before it is spliced into the SQL.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Programs;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
	public class pcargabse : GXProcedure
	{
		public pcargabse( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public pcargabse( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( string aP0_Tabla )
		{
			this.AV10Tabla = aP0_Tabla;
			initialize();
			executePrivate();
		}

		public void executeSubmit( string aP0_Tabla )
		{
			pcargabse objpcargabse;
			objpcargabse = new pcargabse();
			objpcargabse.AV10Tabla = aP0_Tabla;
			objpcargabse.context.SetSubmitInitialConfig(context);
			objpcargabse.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpcargabse);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pcargabse)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* Using cursor P00952 */
			pr_default.execute(0);
			// Reads until the cursor reports status 101 after the last readNext; each pass
			// overwrites slot 0 of the buffers.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A81FunId = P00952_A81FunId[0];
				n81FunId = P00952_n81FunId[0];
				A123FunBSE = P00952_A123FunBSE[0];
				n123FunBSE = P00952_n123FunBSE[0];
				A1412Id = P00952_A1412Id[0];
				n1412Id = P00952_n1412Id[0];
				// Rows with a zero code are skipped and no rate is fetched for them.
				if ( 0 != A123FunBSE )
				{
					new pcaltasbse(context ).execute(  A123FunBSE, out  AV9TasaBSE) ;
					// A name that fails the check skips the update for this row only; the loop
					// continues.
					if ( IsSafeTableName( StringUtil.Trim( AV10Tabla)) )
					{
						// The rate is formatted with 4 decimals and the Id with none; example:
						// rate 1.5 and Id 42 give "UPDATE T SET [Prima BSE] = 1.5000 WHERE Id =
						// 42" for table T.
						AV8Sql = "UPDATE " + StringUtil.Trim( AV10Tabla) + " SET [Prima BSE] = " + StringUtil.Trim( StringUtil.Str( AV9TasaBSE, 7, 4)) + " WHERE Id = " + StringUtil.Trim( StringUtil.Str( (decimal)(A1412Id), 10, 0));
						cmdBuffer = " " + AV8Sql;
						RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt() ;
						// Each command is dropped after one statement and committed at once, so
						// updates made before a later failure stay applied.
						RGZ.Drop();
						context.CommitDataStores("pcargabse", pr_default);
					}
				}
				pr_default.readNext(0);
			}
			pr_default.close(0);
			cleanup();
		}

		/// <summary>
		/// Accepts only non-empty names made of word characters, dots, square brackets and '#';
		/// spaces, quotes and semicolons all fail, so "dbo.[Tabla1]" passes and "T; X" does not.
		/// </summary>
		private static bool IsSafeTableName( string name )
		{
			return ! string.IsNullOrEmpty( name) && Regex.IsMatch( name, @"^[\w\.\[\]#]+$");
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
			P00952_A81FunId = new int[1] ;
			P00952_n81FunId = new bool[] {false} ;
			P00952_A123FunBSE = new short[1] ;
			P00952_n123FunBSE = new bool[] {false} ;
			P00952_A1412Id = new long[1] ;
			P00952_n1412Id = new bool[] {false} ;
			AV8Sql = "";
			cmdBuffer = "";
			// The TELLAVIO_MASTER and Master providers are created with no cursor buffers; only
			// pr_default is read here.
			pr_tellavio_master = new DataStoreProvider(context, new pcargabse__tellavio_master(),
				new Object[][] {
				}
				);
			pr_master = new DataStoreProvider(context, new pcargabse__master(),
				new Object[][] {
				}
				);
			// The buffer arrays are listed in the column order the cursor fills, so reordering
			// them would mix up the values read in executePrivate.
			pr_default = new DataStoreProvider(context, new pcargabse__default(),
				new Object[][] {
					new Object[] {
					P00952_A81FunId, P00952_n81FunId, P00952_A123FunBSE, P00952_n123FunBSE, P00952_A1412Id, P00952_n1412Id
					}
					}
				);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short A123FunBSE ;
		private int A81FunId ;
		private long A1412Id ;
		private decimal AV9TasaBSE ;
		private string AV10Tabla ;
		private string scmdbuf ;
		private string AV8Sql ;
		private string cmdBuffer ;
		private bool n81FunId ;
		private bool n123FunBSE ;
		private bool n1412Id ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private int[] P00952_A81FunId ;
		private bool[] P00952_n81FunId ;
		private short[] P00952_A123FunBSE ;
		private bool[] P00952_n123FunBSE ;
		private long[] P00952_A1412Id ;
		private bool[] P00952_n1412Id ;
		private GxCommand RGZ ;
		private IDataStoreProvider pr_tellavio_master ;
		private IDataStoreProvider pr_master ;
	}

}
