/*
 * Provides a parameterless procedure whose run does nothing except the usual cleanup. Both execute
 * and the submitted worker call executePrivate, which only calls cleanup; it closes the
 * connections only when the instance created its own context. The data stores are looked up in the
 * constructors, but no cursor or command uses them.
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
	/// Stored Procedure: pmodcampledicion. Called by pwelteto before it reads the fields' edit pictures
	/// (Campos.CamPLEdici); it leaves them as they are.
	/// </summary>
	public class pmodcampledicion : GXProcedure
	{
		public pmodcampledicion( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public pmodcampledicion( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// initialize only resets the error code, and executePrivate then goes straight to cleanup.
		/// </summary>
		public void execute( )
		{
			initialize();
			executePrivate();
		}

		/// <summary>
		/// The instance that is queued takes the caller's submit configuration, and the calling
		/// instance does no work itself.
		/// </summary>
		public void executeSubmit( )
		{
			pmodcampledicion objpmodcampledicion;
			objpmodcampledicion = new pmodcampledicion();
			objpmodcampledicion.context.SetSubmitInitialConfig(context);
			objpmodcampledicion.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpmodcampledicion);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pmodcampledicion)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		/// <summary>
		/// With no body besides cleanup, a call has no effect beyond ExitApp and, for a main
		/// instance, closing connections.
		/// </summary>
		void executePrivate( )
		{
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
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
	}

}
