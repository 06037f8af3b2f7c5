/*
 * Writes leave and worked-day figures back into a caller-named table, one row at a time. The
 * procedure first reads a reduction factor through pcfredlicencia. It then walks the rows of
 * #GenInf01 in FunId order and gets the figures from pcalclicencia. That call is repeated only
 * when the employee inputs differ from those of the previous row. For each requested column label
 * it runs a separate UPDATE on the default data store, keyed by the row's Id, and commits after
 * each one.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
	/// <summary>
	/// Has two entry points. execute runs the work on the caller's thread, and executeSubmit queues
	/// a copy on the thread pool. Both set the five inputs and call initialize before
	/// executePrivate, because the cursor buffers and providers are only created there.
	/// </summary>
	public class pcargadiaslicencia : GXProcedure {
		/// <summary>
		/// Used when the procedure is the top-level program. It builds its own context and loads
		/// the data stores, and IsMain = true makes cleanup close those connections at the end.
		/// </summary>
		public pcargadiaslicencia( )
		{
			context = new GeneXus.Application.GxContext( ) ;
			DataStoreUtil.LoadDataStores(context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true ;
			context.SetDefaultTheme("FennovanCarmine");
		}

		/// <summary>
		/// Used when called from another procedure. It shares the caller's context, and IsMain =
		/// false leaves the shared connections open for the caller.
		/// </summary>
		public pcargadiaslicencia( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// aP2_VecCamDes holds the column labels to update and aP3_Cant is how many of them to read
		/// from the start of the array. aP3_Cant must not exceed the array length, or indexing
		/// fails. A count of zero or less performs no updates.
		/// </summary>
		public void execute( string aP0_Tabla ,
							 DateTime aP1_FechaEmision ,
							 string[] aP2_VecCamDes ,
							 short aP3_Cant ,
							 string aP4_log )
		{
			this.AV8Tabla = aP0_Tabla;
			this.AV9FechaEmision = aP1_FechaEmision;
			this.AV23VecCamDes = aP2_VecCamDes;
			this.AV25Cant = aP3_Cant;
			this.AV26log = aP4_log;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Copies the inputs onto a fresh instance so the queued work does not share variables with
		/// this object. The call returns as soon as the work is queued.
		/// </summary>
		public void executeSubmit( string aP0_Tabla ,
								   DateTime aP1_FechaEmision ,
								   string[] aP2_VecCamDes ,
								   short aP3_Cant ,
								   string aP4_log )
		{
			pcargadiaslicencia objpcargadiaslicencia;
			objpcargadiaslicencia = new pcargadiaslicencia();
			objpcargadiaslicencia.AV8Tabla = aP0_Tabla;
			objpcargadiaslicencia.AV9FechaEmision = aP1_FechaEmision;
			objpcargadiaslicencia.AV23VecCamDes = aP2_VecCamDes;
			objpcargadiaslicencia.AV25Cant = aP3_Cant;
			objpcargadiaslicencia.AV26log = aP4_log;
			// Takes the submit configuration from the calling context, because the new instance
			// created its own context in the parameterless constructor.
			objpcargadiaslicencia.context.SetSubmitInitialConfig(context);
			objpcargadiaslicencia.initialize();
			// The culture is propagated to the pool thread, so context.localUtil.Format in
			// executePrivate formats numbers the same way it would on the caller's thread.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpcargadiaslicencia);
		}

		/// <summary>
		/// Runs on the pool thread with the queued instance as stateInfo, so executePrivate
		/// executes on that copy and not on this object.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pcargadiaslicencia)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// The exception is written to the event log under the fixed source name and then
				// rethrown, so it is not swallowed.
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		/// <summary>
		/// Everything runs in one pass of the cursor. Figures are recomputed only when a row's
		/// inputs change. Each requested label becomes its own UPDATE plus a commit, and cleanup
		/// runs after the cursor is closed.
		/// </summary>
		void executePrivate( )
		{
			// AV11CfRedLicencia is filled by reference once and then passed unchanged to every
			// pcalclicencia call below.
			new pcfredlicencia(context ).execute( ref  AV11CfRedLicencia) ;
			/* Using cursor P00932 */
			pr_default.execute(0);
			// Each readNext refills the one-element P00932 buffers, and the loop ends when the
			// cursor reports status 101.
			while ( (pr_default.getStatus(0) != 101) )
			{
				// Moves the buffered column values into working fields. The n* null flags are
				// copied alongside but are not checked below.
				A81FunId = P00932_A81FunId[0];
				n81FunId = P00932_n81FunId[0];
				A149DiLId = P00932_A149DiLId[0];
				n149DiLId = P00932_n149DiLId[0];
				A148FunDiasTra = P00932_A148FunDiasTra[0];
				n148FunDiasTra = P00932_n148FunDiasTra[0];
				A155FunHrsDiar = P00932_A155FunHrsDiar[0];
				n155FunHrsDiar = P00932_n155FunHrsDiar[0];
				A147FunFecReco = P00932_A147FunFecReco[0];
				n147FunFecReco = P00932_n147FunFecReco[0];
				A151FunFecBaja = P00932_A151FunFecBaja[0];
				n151FunFecBaja = P00932_n151FunFecBaja[0];
				A1412Id = P00932_A1412Id[0];
				n1412Id = P00932_n1412Id[0];
				A122FunMenJor = P00932_A122FunMenJor[0];
				n122FunMenJor = P00932_n122FunMenJor[0];
				// Recomputes only when FunId, DiLId, annual work days, daily hours or either date
				// (compared without time) differ from the previous row. Example: two consecutive
				// rows for FunId 7 with identical inputs run pcalclicencia once, and the second
				// row reuses AV14…AV13. FunMenJor is passed to the calculation but is not part of
				// this comparison. On the first row the cached values are 0 and DateTime.MinValue,
				// so a row matching those defaults skips the calculation and keeps zero results.
				if ( ( A81FunId != AV27AntFunId ) || ( A149DiLId != AV28AntDilId ) || ( A148FunDiasTra != AV29AntFunDiasTrabajoAnual ) || ( A155FunHrsDiar != AV30AntFunHrsDiarias ) || ( DateTimeUtil.ResetTime(A147FunFecReco) != DateTimeUtil.ResetTime( AV31AntFunFecRecono) ) || ( DateTimeUtil.ResetTime(A151FunFecBaja) != DateTimeUtil.ResetTime( AV32AntFunFecBaja) ) )
				{
					GXt_int1 = 0;
					// Ten results are received through out parameters, the last one in GXt_int1.
					// The literal 0 and AV33fecDummy, which stays DateTime.MinValue, are passed as
					// fixed inputs.
					new pcalclicencia(context ).execute( A81FunId, A149DiLId, A148FunDiasTra, A155FunHrsDiar, A147FunFecReco, A151FunFecBaja, A122FunMenJor, AV9FechaEmision, AV11CfRedLicencia, 0, AV33fecDummy, out AV14GozAntGen, out AV15GozAntGoz, out AV16GozAntNog, out AV18LiqAntGen, out AV19LiqAntLiq, out AV20LiqAntNol, out AV17GozCorGen, out AV21LiqCorGen, out AV12DiasTraAnt, out AV13DiasTraCor, out GXt_int1) ;
					// Caches the inputs just used, so the next row can be compared against them in
					// the condition above.
					AV27AntFunId = A81FunId;
					AV28AntDilId = A149DiLId;
					AV29AntFunDiasTrabajoAnual = A148FunDiasTra;
					AV30AntFunHrsDiarias = A155FunHrsDiar;
					AV31AntFunFecRecono = A147FunFecReco;
					AV32AntFunFecBaja = A151FunFecBaja;
				}
				// The index is 1-based, so AV23VecCamDes[AV24ind-1] reads elements 0 to
				// AV25Cant-1. Each label is matched exactly against nine fixed column names. A
				// label that matches none is ignored.
				AV24ind = 1;
				while ( AV24ind <= AV25Cant )
				{
					// Each branch pairs one column label with one computed figure and then runs
					// the same format, update and commit steps.
					if ( StringUtil.StrCmp(AV23VecCamDes[AV24ind-1], "Licencia a gozar año anterior") == 0 )
					{
						// A zero value is written as the literal "0", which skips formatting for
						// the common case.
						if ( AV14GozAntGen != Convert.ToDecimal( 0 ) )
						{
							// The picture "ZZZZ9.99" gives two decimals and at most five integer
							// digits.
							AV22Valor = context.localUtil.Format( AV14GozAntGen, "ZZZZ9.99");
							// Swaps a decimal comma for a point, so the text can be used as a
							// numeric literal in the SQL. For example, 12,50 becomes 12.50.
							AV22Valor = StringUtil.StringReplace( AV22Valor, ",", ".");
						}
						else
						{
							AV22Valor = "0";
						}
						// The table name and column are inserted as text. The row key is the
						// cursor's Id formatted with width 10 and no decimals, then trimmed. For
						// example, Id 42 gives "WHERE Id = 42".
						AV10Sql = "UPDATE " + AV8Tabla + " SET [Licencia a gozar año anterior]=" + AV22Valor + " WHERE Id = " + StringUtil.Trim( StringUtil.Str( (decimal)(A1412Id), 10, 0));
						cmdBuffer=" "+AV10Sql;
						/* Execute Transact SQL statement */
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null );
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
						// Commits after every single UPDATE while the cursor is still open. A
						// later failure therefore leaves the earlier updates saved.
						context.CommitDataStores( "pcargadiaslicencia",pr_default);
					}
					else if ( StringUtil.StrCmp(AV23VecCamDes[AV24ind-1], "Licencia gozada año anterior") == 0 )
					{
						// Same pattern as the branch above, using the enjoyed previous-year figure
						// AV15GozAntGoz.
						if ( AV15GozAntGoz != Convert.ToDecimal( 0 ) )
						{
							AV22Valor = context.localUtil.Format( AV15GozAntGoz, "ZZZZ9.99");
							AV22Valor = StringUtil.StringReplace( AV22Valor, ",", ".");
						}
						else
						{
							AV22Valor = "0";
						}
						AV10Sql = "UPDATE " + AV8Tabla + " SET [Licencia gozada año anterior]=" + AV22Valor + " WHERE Id = " + StringUtil.Trim( StringUtil.Str( (decimal)(A1412Id), 10, 0));
						cmdBuffer=" "+AV10Sql;
						/* Execute Transact SQL statement */
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null );
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
						context.CommitDataStores( "pcargadiaslicencia",pr_default);
					}
					else if ( StringUtil.StrCmp(AV23VecCamDes[AV24ind-1], "Licencia no gozada año anter") == 0 )
					{
						if ( AV16GozAntNog != Convert.ToDecimal( 0 ) )
						{
							AV22Valor = context.localUtil.Format( AV16GozAntNog, "ZZZZ9.99");
							AV22Valor = StringUtil.StringReplace( AV22Valor, ",", ".");
						}
						else
						{
							AV22Valor = "0";
						}
						AV10Sql = "UPDATE " + AV8Tabla + " SET [Licencia no gozada año anter]=" + AV22Valor + " WHERE Id = " + StringUtil.Trim( StringUtil.Str( (decimal)(A1412Id), 10, 0));
						cmdBuffer=" "+AV10Sql;
						/* Execute Transact SQL statement */
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null );
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
						context.CommitDataStores( "pcargadiaslicencia",pr_default);
					}
					else if ( StringUtil.StrCmp(AV23VecCamDes[AV24ind-1], "Licencia a liquidar año anter") == 0 )
					{
						if ( AV18LiqAntGen != Convert.ToDecimal( 0 ) )
						{
							AV22Valor = context.localUtil.Format( AV18LiqAntGen, "ZZZZ9.99");
							AV22Valor = StringUtil.StringReplace( AV22Valor, ",", ".");
						}
						else
						{
							AV22Valor = "0";
						}
						AV10Sql = "UPDATE " + AV8Tabla + " SET [Licencia a liquidar año anter]=" + AV22Valor + " WHERE Id = " + StringUtil.Trim( StringUtil.Str( (decimal)(A1412Id), 10, 0));
						cmdBuffer=" "+AV10Sql;
						/* Execute Transact SQL statement */
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null );
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
						context.CommitDataStores( "pcargadiaslicencia",pr_default);
					}
					else if ( StringUtil.StrCmp(AV23VecCamDes[AV24ind-1], "Licencia liquidada año anter") == 0 )
					{
						if ( AV19LiqAntLiq != Convert.ToDecimal( 0 ) )
						{
							AV22Valor = context.localUtil.Format( AV19LiqAntLiq, "ZZZZ9.99");
							AV22Valor = StringUtil.StringReplace( AV22Valor, ",", ".");
						}
						else
						{
							AV22Valor = "0";
						}
						AV10Sql = "UPDATE " + AV8Tabla + " SET [Licencia liquidada año anter]=" + AV22Valor + " WHERE Id = " + StringUtil.Trim( StringUtil.Str( (decimal)(A1412Id), 10, 0));
						cmdBuffer=" "+AV10Sql;
						/* Execute Transact SQL statement */
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null );
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
						context.CommitDataStores( "pcargadiaslicencia",pr_default);
					}
					else if ( StringUtil.StrCmp(AV23VecCamDes[AV24ind-1], "Licencia no liquidada año ant") == 0 )
					{
						if ( AV20LiqAntNol != Convert.ToDecimal( 0 ) )
						{
							AV22Valor = context.localUtil.Format( AV20LiqAntNol, "ZZZZ9.99");
							AV22Valor = StringUtil.StringReplace( AV22Valor, ",", ".");
						}
						else
						{
							AV22Valor = "0";
						}
						AV10Sql = "UPDATE " + AV8Tabla + " SET [Licencia no liquidada año ant]=" + AV22Valor + " WHERE Id = " + StringUtil.Trim( StringUtil.Str( (decimal)(A1412Id), 10, 0));
						cmdBuffer=" "+AV10Sql;
						/* Execute Transact SQL statement */
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null );
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
						context.CommitDataStores( "pcargadiaslicencia",pr_default);
					}
					else if ( StringUtil.StrCmp(AV23VecCamDes[AV24ind-1], "Licencia a gozar año corriente") == 0 )
					{
						if ( AV17GozCorGen != Convert.ToDecimal( 0 ) )
						{
							AV22Valor = context.localUtil.Format( AV17GozCorGen, "ZZZZ9.99");
							AV22Valor = StringUtil.StringReplace( AV22Valor, ",", ".");
						}
						else
						{
							AV22Valor = "0";
						}
						AV10Sql = "UPDATE " + AV8Tabla + " SET [Licencia a gozar año corriente]=" + AV22Valor + " WHERE Id = " + StringUtil.Trim( StringUtil.Str( (decimal)(A1412Id), 10, 0));
						cmdBuffer=" "+AV10Sql;
						/* Execute Transact SQL statement */
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null );
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
						context.CommitDataStores( "pcargadiaslicencia",pr_default);
					}
					else if ( StringUtil.StrCmp(AV23VecCamDes[AV24ind-1], "Licencia a liquidar año corr") == 0 )
					{
						if ( AV21LiqCorGen != Convert.ToDecimal( 0 ) )
						{
							AV22Valor = context.localUtil.Format( AV21LiqCorGen, "ZZZZ9.99");
							AV22Valor = StringUtil.StringReplace( AV22Valor, ",", ".");
						}
						else
						{
							AV22Valor = "0";
						}
						AV10Sql = "UPDATE " + AV8Tabla + " SET [Licencia a liquidar año corr]=" + AV22Valor + " WHERE Id = " + StringUtil.Trim( StringUtil.Str( (decimal)(A1412Id), 10, 0));
						cmdBuffer=" "+AV10Sql;
						/* Execute Transact SQL statement */
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null );
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
						context.CommitDataStores( "pcargadiaslicencia",pr_default);
					}
					else if ( StringUtil.StrCmp(AV23VecCamDes[AV24ind-1], "Días trabajados año anterior") == 0 )
					{
						// The worked-day figures use the same formatting path, so fractional days
						// keep two decimals.
						if ( AV12DiasTraAnt != Convert.ToDecimal( 0 ) )
						{
							AV22Valor = context.localUtil.Format( AV12DiasTraAnt, "ZZZZ9.99");
							AV22Valor = StringUtil.StringReplace( AV22Valor, ",", ".");
						}
						else
						{
							AV22Valor = "0";
						}
						AV10Sql = "UPDATE " + AV8Tabla + " SET [Días trabajados año anterior]=" + AV22Valor + " WHERE Id = " + StringUtil.Trim( StringUtil.Str( (decimal)(A1412Id), 10, 0));
						cmdBuffer=" "+AV10Sql;
						/* Execute Transact SQL statement */
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null );
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
						context.CommitDataStores( "pcargadiaslicencia",pr_default);
					}
					else if ( StringUtil.StrCmp(AV23VecCamDes[AV24ind-1], "Días trabajados año corriente") == 0 )
					{
						if ( AV13DiasTraCor != Convert.ToDecimal( 0 ) )
						{
							AV22Valor = context.localUtil.Format( AV13DiasTraCor, "ZZZZ9.99");
							AV22Valor = StringUtil.StringReplace( AV22Valor, ",", ".");
						}
						else
						{
							AV22Valor = "0";
						}
						AV10Sql = "UPDATE " + AV8Tabla + " SET [Días trabajados año corriente]=" + AV22Valor + " WHERE Id = " + StringUtil.Trim( StringUtil.Str( (decimal)(A1412Id), 10, 0));
						cmdBuffer=" "+AV10Sql;
						/* Execute Transact SQL statement */
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null );
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
						context.CommitDataStores( "pcargadiaslicencia",pr_default);
					}
					// The short index advances once per label position, whether or not the label
					// matched a column.
					AV24ind = (short)(AV24ind+1);
				}
				// Advances to the next row only after all requested columns of the current row
				// have been updated.
				pr_default.readNext(0);
			}
			pr_default.close(0);
			cleanup();
		}

		/// <summary>
		/// Closes connections only for a top-level run, then ends the program through ExitApp.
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
		/// Must run before executePrivate. It creates the one-element arrays the cursor writes into
		/// and binds them to the providers.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			// The cursor writes each fetched row into index 0 of these arrays, so they hold only
			// the current row.
			P00932_A81FunId = new int[1] ;
			P00932_n81FunId = new bool[] {false} ;
			P00932_A149DiLId = new short[1] ;
			P00932_n149DiLId = new bool[] {false} ;
			P00932_A148FunDiasTra = new short[1] ;
			P00932_n148FunDiasTra = new bool[] {false} ;
			P00932_A155FunHrsDiar = new decimal[1] ;
			P00932_n155FunHrsDiar = new bool[] {false} ;
			P00932_A147FunFecReco = new DateTime[] {DateTime.MinValue} ;
			P00932_n147FunFecReco = new bool[] {false} ;
			P00932_A151FunFecBaja = new DateTime[] {DateTime.MinValue} ;
			P00932_n151FunFecBaja = new bool[] {false} ;
			P00932_A1412Id = new long[1] ;
			P00932_n1412Id = new bool[] {false} ;
			P00932_A122FunMenJor = new string[] {""} ;
			P00932_n122FunMenJor = new bool[] {false} ;
			A147FunFecReco = DateTime.MinValue;
			A151FunFecBaja = DateTime.MinValue;
			A122FunMenJor = "";
			AV31AntFunFecRecono = DateTime.MinValue;
			AV32AntFunFecBaja = DateTime.MinValue;
			AV33fecDummy = DateTime.MinValue;
			AV22Valor = "";
			AV10Sql = "";
			cmdBuffer = "";
			// The TELLAVIO_MASTER and Master helpers define no cursors, so these two providers
			// have no queries to run.
			pr_tellavio_master = new DataStoreProvider(context, new pcargadiaslicencia__tellavio_master(), new Object[][] {});
			pr_master = new DataStoreProvider(context, new pcargadiaslicencia__master(), new Object[][] {});
			// The order of this buffer list must match the buf indices used in
			// pcargadiaslicencia__default.getResults. Even positions hold values and odd positions
			// hold the matching null flags.
			pr_default = new DataStoreProvider(context, new pcargadiaslicencia__default(),
				new Object[][] {
					new Object[] {
					P00932_A81FunId, P00932_n81FunId, P00932_A149DiLId, P00932_n149DiLId, P00932_A148FunDiasTra, P00932_n148FunDiasTra, P00932_A155FunHrsDiar, P00932_n155FunHrsDiar, P00932_A147FunFecReco, P00932_n147FunFecReco,
					P00932_A151FunFecBaja, P00932_n151FunFecBaja, P00932_A1412Id, P00932_n1412Id, P00932_A122FunMenJor, P00932_n122FunMenJor
					}
				}
			);
			// Clears the context's error code before the run starts.
			context.Gx_err = 0;
		}

		private short AV25Cant ;
		private short A149DiLId ;
		private short A148FunDiasTra ;
		/// <summary>
		/// AV27 to AV32 hold the previous row's calculation inputs and are compared on each row to
		/// decide whether to recompute.
		/// </summary>
		private short AV28AntDilId ;
		private short AV29AntFunDiasTrabajoAnual ;
		private short GXt_int1 ;
		private short AV24ind ;
		private int A81FunId ;
		private int AV27AntFunId ;
		private long A1412Id ;
		private decimal AV11CfRedLicencia ;
		private decimal A155FunHrsDiar ;
		private decimal AV30AntFunHrsDiarias ;
		/// <summary>
		/// These results keep their values between rows, so a row that skips recomputation writes
		/// the figures of the last calculated row.
		/// </summary>
		private decimal AV14GozAntGen ;
		private decimal AV15GozAntGoz ;
		private decimal AV16GozAntNog ;
		private decimal AV18LiqAntGen ;
		private decimal AV19LiqAntLiq ;
		private decimal AV20LiqAntNol ;
		private decimal AV17GozCorGen ;
		private decimal AV21LiqCorGen ;
		private decimal AV12DiasTraAnt ;
		private decimal AV13DiasTraCor ;
		private string AV8Tabla ;
		/// <summary>
		/// Column labels to update, read only up to AV25Cant entries.
		/// </summary>
		private string[] AV23VecCamDes ;
		private string AV26log ;
		private string scmdbuf ;
		private string A122FunMenJor ;
		private string AV22Valor ;
		private string AV10Sql ;
		private string cmdBuffer ;
		private DateTime AV9FechaEmision ;
		private DateTime A147FunFecReco ;
		private DateTime A151FunFecBaja ;
		private DateTime AV31AntFunFecRecono ;
		private DateTime AV32AntFunFecBaja ;
		private DateTime AV33fecDummy ;
		private bool n81FunId ;
		private bool n149DiLId ;
		private bool n148FunDiasTra ;
		private bool n155FunHrsDiar ;
		private bool n147FunFecReco ;
		private bool n151FunFecBaja ;
		private bool n1412Id ;
		private bool n122FunMenJor ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private int[] P00932_A81FunId ;
		private bool[] P00932_n81FunId ;
		private short[] P00932_A149DiLId ;
		private bool[] P00932_n149DiLId ;
		private short[] P00932_A148FunDiasTra ;
		private bool[] P00932_n148FunDiasTra ;
		private decimal[] P00932_A155FunHrsDiar ;
		private bool[] P00932_n155FunHrsDiar ;
		private DateTime[] P00932_A147FunFecReco ;
		private bool[] P00932_n147FunFecReco ;
		private DateTime[] P00932_A151FunFecBaja ;
		private bool[] P00932_n151FunFecBaja ;
		private long[] P00932_A1412Id ;
		private bool[] P00932_n1412Id ;
		private string[] P00932_A122FunMenJor ;
		private bool[] P00932_n122FunMenJor ;
		private GxCommand RGZ ;
		private IDataStoreProvider pr_tellavio_master ;
		private IDataStoreProvider pr_master ;
	}

	/// <summary>
	/// Helper for the TELLAVIO_MASTER store. It has no cursors, and its getResults switch has no
	/// cases.
	/// </summary>
	public class pcargadiaslicencia__tellavio_master : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 };
		}

		/// <summary>
		/// Shared by every instance and built on first use.
		/// </summary>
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
			switch ( cursor )
			{
			}
		}

		/// <summary>
		/// The name returned here identifies the helper's data store.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "TELLAVIO_MASTER";
		}

	}

	/// <summary>
	/// Helper for the Master store. Like the TELLAVIO_MASTER helper, it defines no queries.
	/// </summary>
	public class pcargadiaslicencia__master : DataStoreHelperBase, IDataStoreHelper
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
			switch ( cursor )
			{
			}
		}

		public override string getDataStoreName( )
		{
			// Returns the store name in upper case, while the constructors look up the store as
			// "Master".
			return "MASTER";
		}

	}

	/// <summary>
	/// Defines the one query the procedure runs. It is a forward-only read whose rows are copied
	/// into the caller's buffers by getResults.
	/// </summary>
	public class pcargadiaslicencia__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Cursor 0 is the index that executePrivate passes to execute, getStatus, readNext and
			// close.
			return new Cursor[] {new ForEachCursor(def[0])
			 };
		}

		/// <summary>
		/// Static and built lazily, so later instances reuse the same definition.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP00932;
				 prmP00932 = new Object[] {
				 };
				// Reads the session temporary table #GenInf01 without a parameter, so that table
				// must already exist on the Default connection. Ordering by FunId keeps each
				// employee's rows together, which lets consecutive rows reuse the cached
				// calculation.
				def= new CursorDef[] {
					new CursorDef("P00932", "SELECT [FunId], [DiLId], [FunDiasTrabajoAnual], [FunHrsDiarias], [FunFecRecono], [FunFecBaja], [Id], [FunMenJor] FROM [#GenInf01] WITH (NOLOCK) ORDER BY [FunId] ", false, GxErrorMask.GX_NOMASK, false, this,prmP00932,100, GxCacheFrequency.OFF,true,false )
				 };
			}
		}

		/// <summary>
		/// buf is the array of buffers passed to the provider in initialize. Each column is stored
		/// at index 0 of its array.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Columns 1 to 8 map to buf pairs (0,1) through (14,15): the value first, then
					// whether the column was null. FunMenJor is read with a length argument of 1.
					case 0 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((bool[]) buf[1])[0] = rslt.wasNull(1);
						((short[]) buf[2])[0] = rslt.getShort(2);
						((bool[]) buf[3])[0] = rslt.wasNull(2);
						((short[]) buf[4])[0] = rslt.getShort(3);
						((bool[]) buf[5])[0] = rslt.wasNull(3);
						((decimal[]) buf[6])[0] = rslt.getDecimal(4);
						((bool[]) buf[7])[0] = rslt.wasNull(4);
						((DateTime[]) buf[8])[0] = rslt.getGXDate(5);
						((bool[]) buf[9])[0] = rslt.wasNull(5);
						((DateTime[]) buf[10])[0] = rslt.getGXDate(6);
						((bool[]) buf[11])[0] = rslt.wasNull(6);
						((long[]) buf[12])[0] = rslt.getLong(7);
						((bool[]) buf[13])[0] = rslt.wasNull(7);
						((string[]) buf[14])[0] = rslt.getString(8, 1);
						((bool[]) buf[15])[0] = rslt.wasNull(8);
						break;
			}
		}

	}

}
