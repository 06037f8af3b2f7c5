/*
 * Rescales the fractional part of a decimal quantity by a factor and keeps the whole part; with a
 * zero factor the input comes back unchanged. execute copies the ref arguments into fields, runs
 * the calculation and copies them back. executeUdp returns only the result, and executeSubmit runs
 * a new instance on the thread pool.
 */
using System;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Mail;
using GeneXus.Mail.Security;
using GeneXus.Data.NTier;
using GeneXus.Reorganization;
using GeneXus.Util;
using GeneXus.Security.SDTAccessPolicy;
namespace GeneXus.Programs
{
	/// <summary>
	/// Stored Procedure: pcantfraccion
	/// </summary>
	public class pcantfraccion : GXProcedure
	{
		public pcantfraccion( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public pcantfraccion( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref decimal aP0_cantEnt ,
							 ref decimal aP1_ConFracc ,
							 ref decimal aP2_cantSal )
		{
			this.AV8cantEnt = aP0_cantEnt;
			this.AV10ConFracc = aP1_ConFracc;
			this.AV9cantSal = aP2_cantSal;
			initialize();
			executePrivate();
			aP0_cantEnt=this.AV8cantEnt;
			aP1_ConFracc=this.AV10ConFracc;
			aP2_cantSal=this.AV9cantSal;
		}

		public decimal executeUdp( ref decimal aP0_cantEnt ,
								   ref decimal aP1_ConFracc )
		{
			execute(ref aP0_cantEnt, ref aP1_ConFracc, ref aP2_cantSal);
			return AV9cantSal ;
		}

		public void executeSubmit( ref decimal aP0_cantEnt ,
								   ref decimal aP1_ConFracc ,
								   ref decimal aP2_cantSal )
		{
			pcantfraccion objpcantfraccion;
			objpcantfraccion = new pcantfraccion();
			objpcantfraccion.AV8cantEnt = aP0_cantEnt;
			objpcantfraccion.AV10ConFracc = aP1_ConFracc;
			objpcantfraccion.AV9cantSal = aP2_cantSal;
			objpcantfraccion.context.SetSubmitInitialConfig(context);
			objpcantfraccion.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objpcantfraccion);
			aP0_cantEnt=this.AV8cantEnt;
			aP1_ConFracc=this.AV10ConFracc;
			aP2_cantSal=this.AV9cantSal;
		}

		/// <summary>
		/// Thread-pool entry point: logs any exception to the event log under the given source,
		/// then rethrows it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pcantfraccion)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// A zero factor skips the scaling entirely.
			if ( (Decimal.Zero==AV10ConFracc) )
			{
				AV9cantSal = AV8cantEnt;
			}
			else
			{
				// The (long) cast drops the fractional part toward zero. Example: 1.75 with factor
				// 0.6 gives 0.75 × 0.6 = 0.45, so the result is 1.45.
				AV11Fraccion = NumberUtil.Round( (AV8cantEnt-NumberUtil.Int( (long)(AV8cantEnt)))*AV10ConFracc, 2);
				// Rounding can push the scaled fraction up to the factor itself, and then it is
				// carried as one whole unit. Example: 1.999 with factor 0.6 gives 0.5994, rounded
				// to 0.60, which becomes 0.60 − 0.6 + 1 = 1, so the result is 2.
				if ( AV11Fraccion >= AV10ConFracc )
				{
					AV11Fraccion = (decimal)(AV11Fraccion-AV10ConFracc+1);
				}
				AV9cantSal = (decimal)(NumberUtil.Int( (long)(AV8cantEnt))+AV11Fraccion);
			}
			cleanup();
		}

		/// <summary>
		/// Only an instance built with its own context (IsMain) closes connections; one sharing a
		/// caller's context leaves them open.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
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
			/* GeneXus formulas */
			context.Gx_err = 0;
		}

		private decimal AV8cantEnt ;
		private decimal AV10ConFracc ;
		private decimal AV9cantSal ;
		private decimal AV11Fraccion ;
		private decimal aP0_cantEnt ;
		private decimal aP1_ConFracc ;
		private decimal aP2_cantSal ;
	}

}
