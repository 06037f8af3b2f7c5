/*
 * Parses a condition string of date ranges and, for each range that reaches past a closing date
 * read through pparlf, runs pcalculohoras over it. executePrivate walks the trimmed string one
 * character at a time, gathering text in AV13Aux; a ':' ends the start date, and a ',' or the last
 * character ends the segment. Each finished segment fills AV11FecDesde and AV12FecHasta. S111 may
 * then raise the start and sets AV17EjecutaCalculo, and both dates are reset for the next segment.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Programs;
namespace GeneXus.Programs {
	public class paplicafiltrofecha : GXProcedure
	{
		/// <summary>
		/// Standalone entry point: builds its own context and sets IsMain, so cleanup closes that
		/// context's connections.
		/// </summary>
		public paplicafiltrofecha( )
		{
			context = new GxContext( );
			Data.NTier.DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public paplicafiltrofecha( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref string aP0_InfCondici )
		{
			this.AV8InfCondici = aP0_InfCondici;
			initialize();
			executePrivate();
			aP0_InfCondici=this.AV8InfCondici;
		}

		public string executeUdp( )
		{
			execute(ref aP0_InfCondici);
			return AV8InfCondici ;
		}

		/// <summary>
		/// Queues a fresh instance on the thread pool and returns at once; the value written back
		/// is this instance's field, not anything the queued run produces.
		/// </summary>
		public void executeSubmit( ref string aP0_InfCondici )
		{
			paplicafiltrofecha objpaplicafiltrofecha;
			objpaplicafiltrofecha = new paplicafiltrofecha();
			objpaplicafiltrofecha.AV8InfCondici = aP0_InfCondici;
			objpaplicafiltrofecha.context.SetSubmitInitialConfig(context);
			objpaplicafiltrofecha.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpaplicafiltrofecha);
			aP0_InfCondici=this.AV8InfCondici;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((paplicafiltrofecha)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			AV8InfCondici = StringUtil.Trim( AV8InfCondici);
			AV14DosPuntos = 0;
			AV11FecDesde = DateTime.MinValue;
			AV12FecHasta = DateTime.MinValue;
			AV13Aux = "";
			AV9i = 1;
			while ( ( AV9i <= StringUtil.Len( AV8InfCondici)) )
			{
				AV10Caracter = StringUtil.Substring( AV8InfCondici, (int)(AV9i), 1);
				// Separators never enter AV13Aux, so it holds only the date text of the current
				// part.
				if ( ( StringUtil.StrCmp(AV10Caracter, ":") != 0 ) && ( StringUtil.StrCmp(AV10Caracter, ",") != 0 ) )
				{
					AV13Aux += AV10Caracter;
				}
				// The final character closes the last segment even without a trailing ','; because
				// it was appended just above, its text is complete here. Example: "A:B" reaches
				// this branch twice, at ':' and at the last character of B.
				if ( ( StringUtil.StrCmp(AV10Caracter, ":") == 0 ) || ( StringUtil.StrCmp(AV10Caracter, ",") == 0 ) || ( AV9i == StringUtil.Len( AV8InfCondici) ) )
				{
					if ( StringUtil.StrCmp(AV10Caracter, ":") == 0 )
					{
						AV14DosPuntos = 1;
						if ( StringUtil.StrCmp(AV13Aux, "") != 0 )
						{
							AV11FecDesde = context.localUtil.CToD( AV13Aux, 2);
							AV13Aux = "";
						}
						else
						{
							// An empty start, as in ":B", falls back to the fixed earliest-date
							// literal.
							AV11FecDesde = context.localUtil.CToD( "01/01/1753", 2);
						}
					}
					if ( ( StringUtil.StrCmp(AV10Caracter, ",") == 0 ) || ( AV9i == StringUtil.Len( AV8InfCondici) ) )
					{
						if ( AV14DosPuntos == 1 )
						{
							if ( StringUtil.StrCmp(AV13Aux, "") != 0 )
							{
								AV12FecHasta = context.localUtil.CToD( AV13Aux, 2);
								AV13Aux = "";
							}
							else
							{
								// An open end, as in "A:", runs up to today's date.
								AV12FecHasta = DateTimeUtil.Today( context);
							}
							AV14DosPuntos = 0;
						}
						else
						{
							// A segment with no ':' names one day, so start and end are the same
							// date.
							AV11FecDesde = context.localUtil.CToD( AV13Aux, 2);
							AV12FecHasta = context.localUtil.CToD( AV13Aux, 2);
						}
						/* Execute user subroutine: S111 */
						S111 ();
						if ( returnInSub )
						{
							cleanup();
							return;
						}
						// pcalculohoras receives both dates by ref, after S111 may have raised the
						// start; its other arguments are fixed literals.
						if ( AV17EjecutaCalculo )
						{
							GXt_int2 = 0;
							GXt_int1 = 0;
							GXt_char9 = "";
							GXt_char8 = "";
							GXt_int6 = 0;
							GXt_int5 = 999;
							GXt_char7 = "Errores.txt";
							GXt_char4 = "";
							GXt_char3 = "";
							new pcalculohoras(context ).execute( ref  AV11FecDesde, ref  AV12FecHasta, ref  GXt_int2, ref  GXt_int1, ref  GXt_char9, ref  GXt_char8, ref  GXt_int6, ref  GXt_int5, ref  GXt_char7, ref  GXt_char4, ref  GXt_char3) ;
						}
						// Clearing both dates and the buffer keeps one segment's values from
						// leaking into the next.
						AV11FecDesde = DateTime.MinValue;
						AV12FecHasta = DateTime.MinValue;
						AV13Aux = "";
					}
				}
				AV9i = (short)(AV9i+1);
			}
			cleanup();
		}

		/// <summary>
		/// Reads the closing date and decides whether the current range is calculated. A range
		/// starting after it runs as is; one starting on or before it but ending after it is cut to
		/// start at the closing date; one ending on or before it is skipped. Example: with closing
		/// date C, a range from ten days before C to ten days after becomes C to ten days after.
		/// Times are dropped before each comparison.
		/// </summary>
		protected void S111( )
		{
			returnInSub = false;
			AV17EjecutaCalculo = false;
			GXt_char9 = "MARCAS";
			GXt_char8 = "FCIERRE";
			GXt_int6 = 0;
			new pparlf(context ).execute( ref  GXt_char9, ref  GXt_char8, ref  GXt_int6, ref  AV16FecDesdeAux) ;
			if ( ( DateTimeUtil.ResetTime( AV11FecDesde ) > DateTimeUtil.ResetTime( AV16FecDesdeAux ) ) )
			{
				AV17EjecutaCalculo = true;
			}
			else if ( ( DateTimeUtil.ResetTime( AV11FecDesde ) <= DateTimeUtil.ResetTime( AV16FecDesdeAux ) ) && ( DateTimeUtil.ResetTime( AV12FecHasta ) > DateTimeUtil.ResetTime( AV16FecDesdeAux ) ) )
			{
				AV11FecDesde = AV16FecDesdeAux;
				AV17EjecutaCalculo = true;
			}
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
			AV11FecDesde = DateTime.MinValue;
			AV12FecHasta = DateTime.MinValue;
			AV13Aux = "";
			AV10Caracter = "";
			GXt_char7 = "";
			GXt_char4 = "";
			GXt_char3 = "";
			GXt_char9 = "";
			GXt_char8 = "";
			AV16FecDesdeAux = DateTime.MinValue;
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short AV14DosPuntos ;
		private short AV9i ;
		private short GXt_int5 ;
		private short GXt_int6 ;
		private int GXt_int2 ;
		private int GXt_int1 ;
		private string AV8InfCondici ;
		private string AV13Aux ;
		private string AV10Caracter ;
		private string GXt_char7 ;
		private string GXt_char4 ;
		private string GXt_char3 ;
		private string GXt_char9 ;
		private string GXt_char8 ;
		private DateTime AV11FecDesde ;
		private DateTime AV12FecHasta ;
		private DateTime AV16FecDesdeAux ;
		private bool returnInSub ;
		private bool AV17EjecutaCalculo ;
		private string aP0_InfCondici ;
	}

}
