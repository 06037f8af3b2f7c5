/*
 * Returns a fresh unique identifier: a new GUID in its standard text form with the hyphens
 * removed, leaving 32 hexadecimal characters. execute fills an out parameter, executeUdp returns
 * the same value, and executeSubmit runs the work on a thread pool worker with a new instance. In
 * each path initialize clears the value before executePrivate builds it and then calls cleanup.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Db;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Data.SqlTypes;

namespace GeneXus.Programs
{
	public class idunico : GXProcedure
	{
		public idunico( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			this.context.SetDefaultTheme("FennovanCarmine");
		}

		public idunico( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out string aP0_IdUnico )
		{
			this.AV8IdUnico = "" ;
			initialize();
			executePrivate();
			aP0_IdUnico=this.AV8IdUnico;
		}

		public string executeUdp( )
		{
			execute(out aP0_IdUnico);
			return AV8IdUnico ;
		}

		public void executeSubmit( out string aP0_IdUnico )
		{
			idunico objidunico;
			objidunico = new idunico();
			objidunico.AV8IdUnico = "" ;
			objidunico.context.SetSubmitInitialConfig(context);
			objidunico.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objidunico);
			aP0_IdUnico=this.AV8IdUnico;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((idunico)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw ;
			}
		}

		private void executePrivate( )
		{
			AV8IdUnico = System.Guid.NewGuid().ToString() ;
			// The standard GUID text is five groups of 8, 4, 4, 4 and 12 hex digits joined by four
			// hyphens; removing the hyphens leaves one run of 32 digits.
			AV8IdUnico = StringUtil.StringReplace( AV8IdUnico, "-", "") ;
			cleanup();
	   }

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only an instance made by the parameterless constructor creates its own context, so
			// only that instance closes the connections.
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
			AV8IdUnico = "" ;
			context.Gx_err = 0 ;
		}

		private string AV8IdUnico ;
		private string aP0_IdUnico ;
	}

}
