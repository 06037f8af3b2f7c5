/*
 * Counts whole months and leftover days between a start and an end date, counting both ends
 * inclusively. executePrivate splits on whether the two dates fall in the same month; a partial
 * first or last month adds its days instead of a month, and days are never folded into months.
 * Results come back as two shorts through out parameters, or executeUdp returns the days and hands
 * out the months.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Programs;
namespace GeneXus.Programs {
	public class pmestrabajados : GXProcedure
	{
		public pmestrabajados( )
		{
			context = new GxContext( );
			Data.NTier.DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public pmestrabajados( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( DateTime aP0_FecIni ,
                             DateTime aP1_FecFin ,
                             out short aP2_MesesTrab ,
                             out short aP3_DiasTrab )
		{
			this.AV10FecIni = aP0_FecIni;
			this.AV9FecFin = aP1_FecFin;
			this.AV11MesesTrab = 0 ;
			this.AV8DiasTrab = 0 ;
			initialize();
			executePrivate();
			aP2_MesesTrab=this.AV11MesesTrab;
			aP3_DiasTrab=this.AV8DiasTrab;
		}

		public short executeUdp( DateTime aP0_FecIni ,
                                 DateTime aP1_FecFin ,
                                 out short aP2_MesesTrab )
		{
			execute(aP0_FecIni, aP1_FecFin, out aP2_MesesTrab, out aP3_DiasTrab);
			return AV8DiasTrab ;
		}

		public void executeSubmit( DateTime aP0_FecIni ,
                                   DateTime aP1_FecFin ,
                                   out short aP2_MesesTrab ,
                                   out short aP3_DiasTrab )
		{
			pmestrabajados objpmestrabajados;
			objpmestrabajados = new pmestrabajados();
			objpmestrabajados.AV10FecIni = aP0_FecIni;
			objpmestrabajados.AV9FecFin = aP1_FecFin;
			objpmestrabajados.AV11MesesTrab = 0 ;
			objpmestrabajados.AV8DiasTrab = 0 ;
			objpmestrabajados.context.SetSubmitInitialConfig(context);
			objpmestrabajados.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpmestrabajados);
			aP2_MesesTrab=this.AV11MesesTrab;
			aP3_DiasTrab=this.AV8DiasTrab;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pmestrabajados)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			if ( ! ( ( DateTimeUtil.Year( AV10FecIni) == DateTimeUtil.Year( AV9FecFin) ) && ( DateTimeUtil.Month( AV10FecIni) == DateTimeUtil.Month( AV9FecFin) ) ) )
			{
				// Counts the months strictly between the two: the 15th of January to the 10th of
				// March of one year gives 0*12 + 3 - 1 - 1 = 1, February alone.
				AV11MesesTrab = (short)((DateTimeUtil.Year( AV9FecFin)-DateTimeUtil.Year( AV10FecIni))*12+DateTimeUtil.Month( AV9FecFin)-DateTimeUtil.Month( AV10FecIni)-1);
				// Starting on the 1st makes the start month whole.
				if ( DateTimeUtil.Day( AV10FecIni) == 1 )
				{
					AV11MesesTrab = (short)(AV11MesesTrab+1);
					AV8DiasTrab = 0;
				}
				else
				{
					// Otherwise the start month adds its remaining days inclusive: from the 15th
					// of a 31-day month, 31 - 15 + 1 = 17.
					AV8DiasTrab = (short)(DateTimeUtil.Day( DateTimeUtil.DateEndOfMonth( AV10FecIni))-DateTimeUtil.Day( AV10FecIni)+1);
				}
				// Ending on the last day of the month makes the end month whole; otherwise its day
				// number is added, so the example above ends with 1 month and 17 + 10 = 27 days.
				if ( DateTimeUtil.Day( AV9FecFin) == DateTimeUtil.Day( DateTimeUtil.DateEndOfMonth( AV9FecFin)) )
				{
					AV11MesesTrab = (short)(AV11MesesTrab+1);
				}
				else
				{
					// Days may exceed a month's length: 2 January to 30 March gives 1 month and 30
					// + 30 = 60 days.
					AV8DiasTrab = (short)(AV8DiasTrab+DateTimeUtil.Day( AV9FecFin));
				}
			}
			else
			{
				// Within one month, only the 1st through the last day count as a month; the 5th to
				// the 20th gives 20 - 5 + 1 = 16 days.
				if ( ( DateTimeUtil.Day( AV10FecIni) == 1 ) && ( DateTimeUtil.Day( AV9FecFin) == DateTimeUtil.Day( DateTimeUtil.DateEndOfMonth( AV9FecFin)) ) )
				{
					AV11MesesTrab = 1;
					AV8DiasTrab = 0;
				}
				else
				{
					AV11MesesTrab = 0;
					AV8DiasTrab = (short)(DateTimeUtil.Day( AV9FecFin)-DateTimeUtil.Day( AV10FecIni)+1);
				}
			}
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

		private short AV11MesesTrab ;
		private short AV8DiasTrab ;
		private DateTime AV10FecIni ;
		private DateTime AV9FecFin ;
		private short aP2_MesesTrab ;
		private short aP3_DiasTrab ;
	}

}
