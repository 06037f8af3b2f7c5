/*
 * Prorates an annual day count over a date range, counting whole calendar months as twelfths of
 * the year and leftover days as thirtieths of a month. executePrivate compares the dates without
 * their time, counts whole months and loose days, and combines them. It then passes the sum to
 * predond with 0.01 and 9 and takes the fourth argument as the result. If the start falls after
 * the end, the result stays 0.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Data.SqlTypes;

namespace GeneXus.Programs
{
	public class pdiastanual : GXProcedure
	{
		public pdiastanual( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			this.context.SetDefaultTheme("FennovanCarmine");
		}

		public pdiastanual( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( DateTime aP0_FechaInicio ,
		                     DateTime aP1_FechaFin ,
		                     short aP2_FunDiasTrabajoAnual ,
		                     out decimal aP3_Resultado )
		{
			this.AV8FechaInicio = aP0_FechaInicio;
			this.AV9FechaFin = aP1_FechaFin;
			this.AV10FunDiasTrabajoAnual = aP2_FunDiasTrabajoAnual;
			this.AV13Resultado = 0 ;
			initialize();
			executePrivate();
			aP3_Resultado=this.AV13Resultado;
		}

		public decimal executeUdp( DateTime aP0_FechaInicio ,
		                           DateTime aP1_FechaFin ,
		                           short aP2_FunDiasTrabajoAnual )
		{
			execute(aP0_FechaInicio, aP1_FechaFin, aP2_FunDiasTrabajoAnual, out aP3_Resultado);
			return AV13Resultado ;
		}

		public void executeSubmit( DateTime aP0_FechaInicio ,
		                           DateTime aP1_FechaFin ,
		                           short aP2_FunDiasTrabajoAnual ,
		                           out decimal aP3_Resultado )
		{
			pdiastanual objpdiastanual;
			objpdiastanual = new pdiastanual();
			objpdiastanual.AV8FechaInicio = aP0_FechaInicio;
			objpdiastanual.AV9FechaFin = aP1_FechaFin;
			objpdiastanual.AV10FunDiasTrabajoAnual = aP2_FunDiasTrabajoAnual;
			objpdiastanual.AV13Resultado = 0 ;
			objpdiastanual.context.SetSubmitInitialConfig(context);
			objpdiastanual.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objpdiastanual);
			aP3_Resultado=this.AV13Resultado;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pdiastanual)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw ;
			}
		}

		private void executePrivate( )
		{
			AV13Resultado = 0 ;
			if ( DateTimeUtil.ResetTime( AV8FechaInicio) <= DateTimeUtil.ResetTime( AV9FechaFin) )
			{
				// Across months, the count starts with the months strictly between the two dates.
				// A start on day 1 adds its month whole; otherwise its days up to month end are
				// counted. An end on the month's last day adds its month whole; otherwise its day
				// number is counted.
				if ( ( DateTimeUtil.Month( AV9FechaFin) != DateTimeUtil.Month( AV8FechaInicio) ) || ( DateTimeUtil.Year( AV9FechaFin) != DateTimeUtil.Year( AV8FechaInicio) ) )
				{
					// For example, start on the 15th of a 31-day month and end on the last day of
					// the month three later. That gives 3-1 = 2 months between, 31-15+1 = 17 days,
					// and 1 more month for the full end month, so 3 months and 17 days.
					AV12Meses = (short)(12*(DateTimeUtil.Year( AV9FechaFin)-DateTimeUtil.Year( AV8FechaInicio))+DateTimeUtil.Month( AV9FechaFin)-DateTimeUtil.Month( AV8FechaInicio)-1) ;
					if ( DateTimeUtil.Day( AV8FechaInicio) == 1 )
					{
						AV12Meses = (short)(AV12Meses+1) ;
						AV11Dias = 0 ;
					}
					else
					{
						AV11Dias = (short)(DateTimeUtil.Day( DateTimeUtil.DateEndOfMonth( AV8FechaInicio))-DateTimeUtil.Day( AV8FechaInicio)+1) ;
					}
					if ( DateTimeUtil.Day( AV9FechaFin) == DateTimeUtil.Day( DateTimeUtil.DateEndOfMonth( AV9FechaFin)) )
					{
						AV12Meses = (short)(AV12Meses+1) ;
					}
					else
					{
						AV11Dias = (short)(AV11Dias+DateTimeUtil.Day( AV9FechaFin)) ;
					}
				}
				else
				{
					// Within one month, only a range from day 1 to the month's last day counts as
					// a whole month. Otherwise days are counted inclusively, so the 10th to the
					// 19th gives 10.
					AV12Meses = 0 ;
					if ( ( DateTimeUtil.Day( AV8FechaInicio) == 1 ) && ( DateTimeUtil.Day( AV9FechaFin) == DateTimeUtil.Day( DateTimeUtil.DateEndOfMonth( AV9FechaFin)) ) )
					{
						AV12Meses = (short)(AV12Meses+1) ;
						AV11Dias = 0 ;
					}
					else
					{
						AV11Dias = (short)(DateTimeUtil.Day( AV9FechaFin)-DateTimeUtil.Day( AV8FechaInicio)+1) ;
					}
				}
				// With 30 annual days, 3 months and 17 days give 30*3/12 + 30*17/30/12 = 7.5 +
				// 1.4166... = 8.9166....
				AV13Resultado = (decimal)(AV10FunDiasTrabajoAnual*AV12Meses)/ (decimal)(12)+(decimal)(AV10FunDiasTrabajoAnual*AV11Dias)/ (decimal)(30)/ (decimal)(12);
				// GXt_decimal1 is seeded with the value and passed by ref; after the call, its
				// content replaces the result.
				GXt_decimal1 = AV13Resultado ;
				GXt_decimal2 = 0.01M ;
				GXt_int3 = 9 ;
				new predond(context ).execute( ref  AV13Resultado, ref  GXt_decimal2, ref  GXt_int3, ref  GXt_decimal1) ;
				AV13Resultado = GXt_decimal1 ;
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
			context.Gx_err = 0 ;
		}

		private short AV10FunDiasTrabajoAnual ;
		private short AV12Meses ;
		private short AV11Dias ;
		private short GXt_int3 ;
		private decimal AV13Resultado ;
		private decimal GXt_decimal1 ;
		private decimal GXt_decimal2 ;
		private DateTime AV8FechaInicio ;
		private DateTime AV9FechaFin ;
		private decimal aP3_Resultado ;
	}

}
