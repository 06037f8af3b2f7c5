/*
 * Recomputes a quantity by dividing only its fractional part by a second value. When that value is
 * zero, the quantity passes through unchanged. Otherwise the integer part is kept, the fraction is
 * divided, and the sum is rounded to three places. All three values travel by reference through
 * execute, executeUdp or executeSubmit, and only the output is changed.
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
	/// Stored Procedure: pcantdecimal
	/// </summary>
	public class pcantdecimal : GXProcedure
	{
		public pcantdecimal( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public pcantdecimal( IGxContext context )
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

		/// <summary>
		/// Uses the private field aP2_cantSal as the third ref argument. Its incoming value does
		/// not matter, because executePrivate overwrites the output on both branches.
		/// </summary>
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
			pcantdecimal objpcantdecimal;
			objpcantdecimal = new pcantdecimal();
			objpcantdecimal.AV8cantEnt = aP0_cantEnt;
			objpcantdecimal.AV10ConFracc = aP1_ConFracc;
			objpcantdecimal.AV9cantSal = aP2_cantSal;
			objpcantdecimal.context.SetSubmitInitialConfig(context);
			objpcantdecimal.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objpcantdecimal);
			aP0_cantEnt=this.AV8cantEnt;
			aP1_ConFracc=this.AV10ConFracc;
			aP2_cantSal=this.AV9cantSal;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pcantdecimal)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The zero test also keeps the division below from dividing by zero.
			if ( (Decimal.Zero==AV10ConFracc) )
			{
				AV9cantSal = AV8cantEnt;
			}
			else
			{
				// The (long) cast truncates toward zero, so the integer part keeps its sign.
				// Example: 2.5 with divisor 10 gives 2 + 0.5/10 = 2.05, and -2.5 gives -2 +
				// (-0.5)/10 = -2.05.
				AV9cantSal = NumberUtil.Round( NumberUtil.Int( (long)(AV8cantEnt))+(AV8cantEnt-NumberUtil.Int( (long)(AV8cantEnt)))/ (decimal)(AV10ConFracc), 3);
			}
			cleanup();
		}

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
		private decimal aP0_cantEnt ;
		private decimal aP1_ConFracc ;
		private decimal aP2_cantSal ;
	}

}
