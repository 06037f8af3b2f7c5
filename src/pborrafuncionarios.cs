/*
 * Walks the distinct FunId values of the #GenInf01 temporary table and asks paccesofuncionarios
 * about each one with the given permissions. An answer of 0 deletes that employee's rows from the
 * table named by Tabla and commits, and an answer of 2 stops the walk. Any other answer keeps the
 * rows. execute copies the two ref arguments in, runs initialize and executePrivate, and writes
 * them back unchanged. executeSubmit runs the same walk on a thread pool worker with its own
 * context.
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
	/// Stored Procedure: pborrafuncionarios. Removes from the result table the employees that the
	/// permissions do not let the user see (paccesofuncionarios).
	/// </summary>
	public class pborrafuncionarios : GXProcedure
	{
		public pborrafuncionarios( )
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
		/// Reuses the caller's context, so the deletes go through its Default data store and
		/// cleanup leaves its connections open.
		/// </summary>
		public pborrafuncionarios( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( ref string aP0_Tabla ,
		                     ref string aP1_Permisos )
		{
			this.AV8Tabla = aP0_Tabla;
			this.AV9Permisos = aP1_Permisos;
			initialize();
			executePrivate();
			aP0_Tabla=this.AV8Tabla;
			aP1_Permisos=this.AV9Permisos;
		}

		public void executeSubmit( ref string aP0_Tabla ,
		                           ref string aP1_Permisos )
		{
			pborrafuncionarios objpborrafuncionarios;
			objpborrafuncionarios = new pborrafuncionarios();
			objpborrafuncionarios.AV8Tabla = aP0_Tabla;
			objpborrafuncionarios.AV9Permisos = aP1_Permisos;
			objpborrafuncionarios.context.SetSubmitInitialConfig(context);
			objpborrafuncionarios.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpborrafuncionarios);
			aP0_Tabla=this.AV8Tabla;
			aP1_Permisos=this.AV9Permisos;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pborrafuncionarios)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* Using cursor P00A12 */
			pr_default.execute(0);
			while ( (pr_default.getStatus(0) != 101) )
			{
				A81FunId = P00A12_A81FunId[0];
				n81FunId = P00A12_n81FunId[0];
				// Only the FunId and the permissions change between calls; the other six inputs
				// are fixed to zeros, an empty string and the empty date. The answer comes back in
				// AV10AccesoOk.
				new paccesofuncionarios(context ).execute(  A81FunId,  AV9Permisos,  0,  0,  "",  DateTime.MinValue,  0,  "", out  AV10AccesoOk) ;
				if ( AV10AccesoOk == 2 )
				{
					/* Exiting from a For loop: no restriction. */
					if (true) break;
				}
				if ( AV10AccesoOk == 0 )
				{
					// Str pads the id to width 10 and Trim removes the padding. For example, Tabla
					// "T1" and FunId 1234 give "DELETE FROM T1 WHERE FunId = 1234".
					AV11Sql = "DELETE FROM " + StringUtil.Trim( AV8Tabla) + " WHERE FunId = " + StringUtil.Trim( StringUtil.Str( (decimal)(A81FunId), 10, 0));
					cmdBuffer = " " + AV11Sql;
					RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt() ;
					RGZ.Drop();
					// Each delete is committed on its own, so rows already removed stay removed if
					// a later iteration fails.
					context.CommitDataStores("pborrafuncionarios", pr_default);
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
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			P00A12_A81FunId = new int[1] ;
			P00A12_n81FunId = new bool[] {false} ;
			AV11Sql = "";
			cmdBuffer = "";
			// The buffers are handed over in cursor 0's column order, so buf[0] and buf[1] in
			// getResults write straight into P00A12_A81FunId and P00A12_n81FunId.
			pr_default = new DataStoreProvider(context, new pborrafuncionarios__default(),
				new Object[][] {
					new Object[] {
					P00A12_A81FunId, P00A12_n81FunId
					}
					}
				);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short AV10AccesoOk ;
		private int A81FunId ;
		private string AV8Tabla ;
		private string AV9Permisos ;
		private string AV11Sql ;
		private string cmdBuffer ;
		private bool n81FunId ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private int[] P00A12_A81FunId ;
		private bool[] P00A12_n81FunId ;
		private GxCommand RGZ ;
	}

}
