/*
 * Computes an employee's leave for the year before the emission year and for the emission year up
 * to the emission date, plus the amounts already taken and paid this year. execute copies the
 * inputs, sets every output to 0, and runs initialize and then executePrivate. executePrivate
 * clips each year to the seniority and leaving dates, and gets the working days and the
 * scale-generated days through pdiastanual. It then rounds the days to take in S121 and derives
 * the amount to pay in S131. The taken and paid totals are summed from Historia for concepts read
 * from Parametr, and each pending amount is generated minus total.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
	public class pcalclicencia : GXProcedure {
		/// <summary>
		/// Standalone constructor: the procedure builds its own context and data stores, and IsMain
		/// is true so cleanup closes the connections.
		/// </summary>
		public pcalclicencia( )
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
		/// Shares the caller's context; with IsMain false, the caller's connections stay open after
		/// cleanup.
		/// </summary>
		public pcalclicencia( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( int aP0_FunId ,
							 short aP1_DiLId ,
							 short aP2_FunDiasTrabajoAnual ,
							 decimal aP3_FunHrsDiarias ,
							 DateTime aP4_FunFecRecono ,
							 DateTime aP5_FunFecBaja ,
							 string aP6_FunMenJor ,
							 DateTime aP7_FechaEmision ,
							 decimal aP8_CfRedLicen ,
							 short aP9_Opcion ,
							 DateTime aP10_FecOpcion ,
							 out decimal aP11_GozAntGen ,
							 out decimal aP12_GozAntGoz ,
							 out decimal aP13_GozAntNog ,
							 out decimal aP14_LiqAntGen ,
							 out decimal aP15_LiqAntLiq ,
							 out decimal aP16_LiqAntNol ,
							 out decimal aP17_GozCorGen ,
							 out decimal aP18_LiqCorGen ,
							 out decimal aP19_DiasTraAnt ,
							 out decimal aP20_DiasTraCor ,
							 out short aP21_Retorno )
		{
			this.AV8FunId = aP0_FunId;
			this.AV9DiLId = aP1_DiLId;
			this.AV10FunDiasTrabajoAnual = aP2_FunDiasTrabajoAnual;
			this.AV11FunHrsDiarias = aP3_FunHrsDiarias;
			this.AV12FunFecRecono = aP4_FunFecRecono;
			this.AV13FunFecBaja = aP5_FunFecBaja;
			this.AV14FunMenJor = aP6_FunMenJor;
			this.AV15FechaEmision = aP7_FechaEmision;
			this.AV16CfRedLicen = aP8_CfRedLicen;
			/* Option and its date: the only caller (pcargadiaslicencia) passes 0 and an empty date; no other option is used. */
			this.AV17Opcion = aP9_Opcion;
			this.AV18FecOpcion = aP10_FecOpcion;
			// Outputs start at 0, so a period whose range turns out empty reports 0 for its
			// generated amounts.
			this.AV19GozAntGen = 0 ;
			this.AV20GozAntGoz = 0 ;
			this.AV21GozAntNog = 0 ;
			this.AV22LiqAntGen = 0 ;
			this.AV23LiqAntLiq = 0 ;
			this.AV24LiqAntNol = 0 ;
			this.AV25GozCorGen = 0 ;
			this.AV26LiqCorGen = 0 ;
			this.AV27DiasTraAnt = 0 ;
			this.AV28DiasTraCor = 0 ;
			this.AV29Retorno = 0 ;
			// initialize must come before executePrivate because it creates pr_default and the
			// cursor buffers that S111 and the sums read.
			initialize();
			executePrivate();
			aP11_GozAntGen=this.AV19GozAntGen;
			aP12_GozAntGoz=this.AV20GozAntGoz;
			aP13_GozAntNog=this.AV21GozAntNog;
			aP14_LiqAntGen=this.AV22LiqAntGen;
			aP15_LiqAntLiq=this.AV23LiqAntLiq;
			aP16_LiqAntNol=this.AV24LiqAntNol;
			aP17_GozCorGen=this.AV25GozCorGen;
			aP18_LiqCorGen=this.AV26LiqCorGen;
			aP19_DiasTraAnt=this.AV27DiasTraAnt;
			aP20_DiasTraCor=this.AV28DiasTraCor;
			aP21_Retorno=this.AV29Retorno;
		}

		public short executeUdp( int aP0_FunId ,
								  short aP1_DiLId ,
								  short aP2_FunDiasTrabajoAnual ,
								  decimal aP3_FunHrsDiarias ,
								  DateTime aP4_FunFecRecono ,
								  DateTime aP5_FunFecBaja ,
								  string aP6_FunMenJor ,
								  DateTime aP7_FechaEmision ,
								  decimal aP8_CfRedLicen ,
								  short aP9_Opcion ,
								  DateTime aP10_FecOpcion ,
								  out decimal aP11_GozAntGen ,
								  out decimal aP12_GozAntGoz ,
								  out decimal aP13_GozAntNog ,
								  out decimal aP14_LiqAntGen ,
								  out decimal aP15_LiqAntLiq ,
								  out decimal aP16_LiqAntNol ,
								  out decimal aP17_GozCorGen ,
								  out decimal aP18_LiqCorGen ,
								  out decimal aP19_DiasTraAnt ,
								  out decimal aP20_DiasTraCor )
		{
			execute(aP0_FunId, aP1_DiLId, aP2_FunDiasTrabajoAnual, aP3_FunHrsDiarias, aP4_FunFecRecono, aP5_FunFecBaja, aP6_FunMenJor, aP7_FechaEmision, aP8_CfRedLicen, aP9_Opcion, aP10_FecOpcion, out aP11_GozAntGen, out aP12_GozAntGoz, out aP13_GozAntNog, out aP14_LiqAntGen, out aP15_LiqAntLiq, out aP16_LiqAntNol, out aP17_GozCorGen, out aP18_LiqCorGen, out aP19_DiasTraAnt, out aP20_DiasTraCor, out aP21_Retorno);
			// Only Retorno is the return value; the other results come back through the out
			// parameters.
			return AV29Retorno ;
		}

		public void executeSubmit( int aP0_FunId ,
								   short aP1_DiLId ,
								   short aP2_FunDiasTrabajoAnual ,
								   decimal aP3_FunHrsDiarias ,
								   DateTime aP4_FunFecRecono ,
								   DateTime aP5_FunFecBaja ,
								   string aP6_FunMenJor ,
								   DateTime aP7_FechaEmision ,
								   decimal aP8_CfRedLicen ,
								   short aP9_Opcion ,
								   DateTime aP10_FecOpcion ,
								   out decimal aP11_GozAntGen ,
								   out decimal aP12_GozAntGoz ,
								   out decimal aP13_GozAntNog ,
								   out decimal aP14_LiqAntGen ,
								   out decimal aP15_LiqAntLiq ,
								   out decimal aP16_LiqAntNol ,
								   out decimal aP17_GozCorGen ,
								   out decimal aP18_LiqCorGen ,
								   out decimal aP19_DiasTraAnt ,
								   out decimal aP20_DiasTraCor ,
								   out short aP21_Retorno )
		{
			pcalclicencia objpcalclicencia;
			objpcalclicencia = new pcalclicencia();
			objpcalclicencia.AV8FunId = aP0_FunId;
			objpcalclicencia.AV9DiLId = aP1_DiLId;
			objpcalclicencia.AV10FunDiasTrabajoAnual = aP2_FunDiasTrabajoAnual;
			objpcalclicencia.AV11FunHrsDiarias = aP3_FunHrsDiarias;
			objpcalclicencia.AV12FunFecRecono = aP4_FunFecRecono;
			objpcalclicencia.AV13FunFecBaja = aP5_FunFecBaja;
			objpcalclicencia.AV14FunMenJor = aP6_FunMenJor;
			objpcalclicencia.AV15FechaEmision = aP7_FechaEmision;
			objpcalclicencia.AV16CfRedLicen = aP8_CfRedLicen;
			objpcalclicencia.AV17Opcion = aP9_Opcion;
			objpcalclicencia.AV18FecOpcion = aP10_FecOpcion;
			objpcalclicencia.AV19GozAntGen = 0 ;
			objpcalclicencia.AV20GozAntGoz = 0 ;
			objpcalclicencia.AV21GozAntNog = 0 ;
			objpcalclicencia.AV22LiqAntGen = 0 ;
			objpcalclicencia.AV23LiqAntLiq = 0 ;
			objpcalclicencia.AV24LiqAntNol = 0 ;
			objpcalclicencia.AV25GozCorGen = 0 ;
			objpcalclicencia.AV26LiqCorGen = 0 ;
			objpcalclicencia.AV27DiasTraAnt = 0 ;
			objpcalclicencia.AV28DiasTraCor = 0 ;
			objpcalclicencia.AV29Retorno = 0 ;
			objpcalclicencia.context.SetSubmitInitialConfig(context);
			objpcalclicencia.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpcalclicencia);
			// The out values are copied from this instance's fields at once, not from the queued
			// object, whose results stay on that object.
			aP11_GozAntGen=this.AV19GozAntGen;
			aP12_GozAntGoz=this.AV20GozAntGoz;
			aP13_GozAntNog=this.AV21GozAntNog;
			aP14_LiqAntGen=this.AV22LiqAntGen;
			aP15_LiqAntLiq=this.AV23LiqAntLiq;
			aP16_LiqAntNol=this.AV24LiqAntNol;
			aP17_GozCorGen=this.AV25GozCorGen;
			aP18_LiqCorGen=this.AV26LiqCorGen;
			aP19_DiasTraAnt=this.AV27DiasTraAnt;
			aP20_DiasTraCor=this.AV28DiasTraCor;
			aP21_Retorno=this.AV29Retorno;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pcalclicencia)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Failures on the worker are logged under the PlanCapacitacion source and then
				// rethrown.
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* Previous year: 1/1 to 31/12; current year: 1/1 to the emission date; both from the seniority date and up to the leaving date. */
			AV30IniAnt = context.localUtil.YMDToD( DateTimeUtil.Year( AV15FechaEmision)-1, 1, 1);
			AV31FinAnt = context.localUtil.YMDToD( DateTimeUtil.Year( AV15FechaEmision)-1, 12, 31);
			AV32IniCor = context.localUtil.YMDToD( DateTimeUtil.Year( AV15FechaEmision), 1, 1);
			AV33FinCor = AV15FechaEmision;
			// IniAnio keeps 1/1 of the emission year before IniCor may move to the seniority date,
			// and both Historia sums start from it.
			AV47IniAnio = AV32IniCor;
			// ResetTime compares dates only. For example, a seniority date in March of the
			// previous year moves IniAnt to that day, while FinAnt stays at 31/12.
			if ( DateTimeUtil.ResetTime(AV12FunFecRecono) > DateTimeUtil.ResetTime(AV30IniAnt) )
			{
				AV30IniAnt = AV12FunFecRecono;
			}
			if ( DateTimeUtil.ResetTime(AV12FunFecRecono) > DateTimeUtil.ResetTime(AV32IniCor) )
			{
				AV32IniCor = AV12FunFecRecono;
			}
			// A leaving date of DateTime.MinValue means none was given, so the period ends keep
			// their computed values.
			if ( ! (DateTime.MinValue==AV13FunFecBaja) && ( DateTimeUtil.ResetTime(AV13FunFecBaja) < DateTimeUtil.ResetTime(AV31FinAnt) ) )
			{
				AV31FinAnt = AV13FunFecBaja;
			}
			if ( ! (DateTime.MinValue==AV13FunFecBaja) && ( DateTimeUtil.ResetTime(AV13FunFecBaja) < DateTimeUtil.ResetTime(AV33FinCor) ) )
			{
				AV33FinCor = AV13FunFecBaja;
			}
			// Working days for both periods are requested before any range check, so the request
			// is made even for a period whose start is after its end.
			new pdiastanual(context ).execute( AV30IniAnt, AV31FinAnt, AV10FunDiasTrabajoAnual, out AV27DiasTraAnt) ;
			new pdiastanual(context ).execute( AV32IniCor, AV33FinCor, AV10FunDiasTrabajoAnual, out AV28DiasTraCor) ;
			// An empty range skips the whole previous-year block and leaves GozAntGen and
			// LiqAntGen at 0. This happens, for example, when the seniority date is after 31/12 of
			// the previous year.
			if ( DateTimeUtil.ResetTime(AV30IniAnt) <= DateTimeUtil.ResetTime(AV31FinAnt) )
			{
				// Seniority is measured at the end of the period (31/12 or an earlier leaving
				// date), so the scale step reached by then applies to the whole period.
				AV34FecAntig = AV31FinAnt;
				S111 ();
				// Same range, but with the scale days found by S111 in place of
				// FunDiasTrabajoAnual; the result is the days generated in the period.
				new pdiastanual(context ).execute( AV30IniAnt, AV31FinAnt, AV37DiLDias, out AV43Generado) ;
				S121 ();
				// S121 and S131 both read AV43Generado and overwrite AV44Resultado, so each result
				// is copied out before the next routine runs.
				AV19GozAntGen = AV44Resultado;
				S131 ();
				AV22LiqAntGen = AV44Resultado;
			}
			if ( DateTimeUtil.ResetTime(AV32IniCor) <= DateTimeUtil.ResetTime(AV33FinCor) )
			{
				// For the current year, seniority is taken at the emission date or at an earlier
				// leaving date.
				AV34FecAntig = AV33FinCor;
				S111 ();
				new pdiastanual(context ).execute( AV32IniCor, AV33FinCor, AV37DiLDias, out AV43Generado) ;
				S121 ();
				AV25GozCorGen = AV44Resultado;
				S131 ();
				AV26LiqCorGen = AV44Resultado;
			}
			/* The previous year's leave is taken and paid in the emission year: payroll history of the leave concepts (Parametr LICENCIA). */
			GXt_char1 = "LICENCIA";
			GXt_char2 = "ConGozada";
			GXt_int3 = 0;
			// The fifth ref argument receives the value that is used below as the concept id for
			// the taken-days sum.
			new pparamlee(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  GXt_int3, ref  AV40ParValorCa, ref  AV38ConGozada, ref  AV42ParValorFe) ;
			// The key variables are set again before the second call because they are passed by
			// ref and the first call may have changed them.
			GXt_char1 = "LICENCIA";
			GXt_char2 = "ConLiquida";
			GXt_int3 = 0;
			new pparamlee(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  GXt_int3, ref  AV40ParValorCa, ref  AV39ConLiquida, ref  AV42ParValorFe) ;
			// The cast to short drops any fraction of the stored value.
			AV41HConId = (short)(AV38ConGozada);
			AV20GozAntGoz = 0;
			/* Using cursor P00943 */
			pr_default.execute(1, new Object[] {AV8FunId, AV41HConId, AV47IniAnio, AV15FechaEmision});
			cV20GozAntGoz = P00943_AV20GozAntGoz[0];
			// SUM without grouping gives one row, so the value is read once and the cursor is
			// closed right away.
			pr_default.close(1);
			AV20GozAntGoz += cV20GozAntGoz;
			AV41HConId = (short)(AV39ConLiquida);
			AV23LiqAntLiq = 0;
			/* Using cursor P00944 */
			pr_default.execute(2, new Object[] {AV8FunId, AV41HConId, AV47IniAnio, AV15FechaEmision});
			cV23LiqAntLiq = P00944_AV23LiqAntLiq[0];
			pr_default.close(2);
			AV23LiqAntLiq += cV23LiqAntLiq;
			// A pending amount goes negative when more was taken or paid than was generated. For
			// example, 20 generated and 12 taken leave 8 pending.
			AV21GozAntNog = (decimal)(AV19GozAntGen-AV20GozAntGoz);
			AV24LiqAntNol = (decimal)(AV22LiqAntGen-AV23LiqAntLiq);
			cleanup();
		}

		/// <summary>
		/// Sets AV37DiLDias from the DiasLic scale and sets Retorno to 1 when no step applies.
		/// Nothing resets Retorno, so a miss in either period leaves it at 1.
		/// </summary>
		protected void S111( )
		{
			/* 'DIAS SEGUN ESCALA' Routine */
			/* Days of the scale DiLId for the years of seniority at &FecAntig. */
			new pmestrabajados(context ).execute( AV12FunFecRecono, AV34FecAntig, out AV35Meses, out AV36Dias) ;
			// Whole years by truncation: 35 months gives 2 and 36 months gives 3.
			AV45Anios = (short)(AV35Meses/ (decimal)(12));
			AV37DiLDias = 0;
			AV46Encontro = "N";
			/* Using cursor P00942 */
			pr_default.execute(0, new Object[] {AV9DiLId, AV45Anios});
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1413DiLAnios = P00942_A1413DiLAnios[0];
				A1414DiLDias = P00942_A1414DiLDias[0];
				AV37DiLDias = A1414DiLDias;
				AV46Encontro = "S";
				/* Exiting from a For First loop. */
				if (true) break;
			}
			pr_default.close(0);
			// With no step found, DiLDias stays 0, and the generation call that follows receives 0
			// as its day count.
			if ( StringUtil.StrCmp(AV46Encontro, "N") == 0 )
			{
				AV29Retorno = 1;
			}
		}

		/// <summary>
		/// Passing a copy of AV43Generado keeps it unchanged for S131 even if predond writes to its
		/// ref argument.
		/// </summary>
		protected void S121( )
		{
			/* 'REDONDEA DIAS A GOZAR' Routine */
			/* Days to take are rounded to the nearest multiple of Configur.CfRedLicen (0: not rounded). */
			GXt_decimal4 = AV43Generado;
			GXt_int3 = 5;
			new predond(context ).execute( ref  GXt_decimal4, ref  AV16CfRedLicen, ref  GXt_int3, ref  AV44Resultado) ;
		}

		/// <summary>
		/// Payment is based on the unrounded generated days, not on the rounded days to take.
		/// </summary>
		protected void S131( )
		{
			/* 'DIAS A LIQUIDAR' Routine */
			/* Leave is paid on the days generated; a day laborer (FunMenJor J) with daily hours is paid in hours. */
			AV44Resultado = AV43Generado;
			if ( ( StringUtil.StrCmp(AV14FunMenJor, "J") == 0 ) && ( AV11FunHrsDiarias != Convert.ToDecimal( 0 ) ) )
			{
				// Example: 13 days at 7.333 daily hours gives 95.329, which rounds to 95.33 hours.
				AV44Resultado = NumberUtil.Round( AV43Generado*AV11FunHrsDiarias, 2);
			}
		}

		/// <summary>
		/// Called at the end of executePrivate; connections are closed only for a standalone run,
		/// and ExitApp then runs.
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

		public override void initialize( )
		{
			scmdbuf = "";
			AV30IniAnt = DateTime.MinValue;
			AV31FinAnt = DateTime.MinValue;
			AV32IniCor = DateTime.MinValue;
			AV33FinCor = DateTime.MinValue;
			AV34FecAntig = DateTime.MinValue;
			AV47IniAnio = DateTime.MinValue;
			AV40ParValorCa = "";
			AV42ParValorFe = DateTime.MinValue;
			AV46Encontro = "";
			GXt_char1 = "";
			GXt_char2 = "";
			P00942_A149DiLId = new short[1] ;
			P00942_A1413DiLAnios = new short[1] ;
			P00942_A1414DiLDias = new short[1] ;
			P00943_AV20GozAntGoz = new decimal[1] ;
			P00944_AV23LiqAntLiq = new decimal[1] ;
			// Buffer groups follow cursor order: P00942's three columns first, then the two sums,
			// matching cases 0 to 2 of getResults.
			pr_default = new DataStoreProvider(context, new pcalclicencia__default(),
				new Object[][] {
					new Object[] {
					P00942_A149DiLId, P00942_A1413DiLAnios, P00942_A1414DiLDias
					}
					, new Object[] {
					P00943_AV20GozAntGoz
					}
					, new Object[] {
					P00944_AV23LiqAntLiq
					}
				}
			);
			context.Gx_err = 0;
		}

		private short AV9DiLId ;
		private short AV10FunDiasTrabajoAnual ;
		private short AV17Opcion ;
		/// <summary>
		/// Stays 0 unless S111 found no scale step for a period; then it is 1.
		/// </summary>
		private short AV29Retorno ;
		private short AV35Meses ;
		private short AV36Dias ;
		private short AV37DiLDias ;
		private short AV41HConId ;
		private short AV45Anios ;
		private short A1413DiLAnios ;
		private short A1414DiLDias ;
		private short GXt_int3 ;
		private int AV8FunId ;
		private decimal AV11FunHrsDiarias ;
		private decimal AV16CfRedLicen ;
		private decimal AV19GozAntGen ;
		private decimal AV20GozAntGoz ;
		private decimal AV21GozAntNog ;
		private decimal AV22LiqAntGen ;
		private decimal AV23LiqAntLiq ;
		private decimal AV24LiqAntNol ;
		private decimal AV25GozCorGen ;
		private decimal AV26LiqCorGen ;
		private decimal AV27DiasTraAnt ;
		private decimal AV28DiasTraCor ;
		private decimal AV38ConGozada ;
		private decimal AV39ConLiquida ;
		/// <summary>
		/// Days generated in the current period, read by both S121 and S131.
		/// </summary>
		private decimal AV43Generado ;
		private decimal AV44Resultado ;
		/// <summary>
		/// Sums read from cursors 1 and 2 before they are added to the totals that were set to 0.
		/// </summary>
		private decimal cV20GozAntGoz ;
		private decimal cV23LiqAntLiq ;
		private decimal GXt_decimal4 ;
		private string AV14FunMenJor ;
		private string AV40ParValorCa ;
		private string AV46Encontro ;
		private string GXt_char1 ;
		private string GXt_char2 ;
		private string scmdbuf ;
		private DateTime AV12FunFecRecono ;
		private DateTime AV13FunFecBaja ;
		private DateTime AV15FechaEmision ;
		private DateTime AV18FecOpcion ;
		private DateTime AV30IniAnt ;
		private DateTime AV31FinAnt ;
		private DateTime AV32IniCor ;
		private DateTime AV33FinCor ;
		private DateTime AV34FecAntig ;
		private DateTime AV42ParValorFe ;
		private DateTime AV47IniAnio ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private short aP21_Retorno ;
		private short[] P00942_A149DiLId ;
		private short[] P00942_A1413DiLAnios ;
		private short[] P00942_A1414DiLDias ;
		private decimal[] P00943_AV20GozAntGoz ;
		private decimal[] P00944_AV23LiqAntLiq ;
	}

	/// <summary>
	/// Holds the three SQL Server queries of pcalclicencia, built into a static array on the first
	/// getCursors call. The cursor index passed to execute and getResults is the position in that
	/// array.
	/// </summary>
	public class pcalclicencia__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			,new ForEachCursor(def[2])
			 };
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP00942;
				 prmP00942 = new Object[] {
				 new ParDef("@AV9DiLId",GXType.Int16,4,0) ,
				 new ParDef("@AV45Anios",GXType.Int16,4,0)
				 };
				 Object[] prmP00943;
				 prmP00943 = new Object[] {
				 new ParDef("@AV8FunId",GXType.Int32,8,0) ,
				 new ParDef("@AV41HConId",GXType.Int16,4,0) ,
				 new ParDef("@AV47IniAnio",GXType.Date,8,0) ,
				 new ParDef("@AV15FechaEmision",GXType.Date,8,0)
				 };
				 Object[] prmP00944;
				 prmP00944 = new Object[] {
				 new ParDef("@AV8FunId",GXType.Int32,8,0) ,
				 new ParDef("@AV41HConId",GXType.Int16,4,0) ,
				 new ParDef("@AV47IniAnio",GXType.Date,8,0) ,
				 new ParDef("@AV15FechaEmision",GXType.Date,8,0)
				 };
				// P00943 and P00944 share the same SQL and differ only in the concept id supplied
				// at execute; both read with NOLOCK.
				def= new CursorDef[] {
					new CursorDef("P00942", "SELECT TOP 1 [DiLId], [DiLAnios], [DiLDias] FROM [DiasLic] WITH (NOLOCK) WHERE [DiLId] = @AV9DiLId and [DiLAnios] <= @AV45Anios ORDER BY [DiLId] DESC, [DiLAnios] DESC ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00942,1, GxCacheFrequency.OFF,false,true )
					,new CursorDef("P00943", "SELECT SUM([HMovCantS]) FROM [Historia] WITH (NOLOCK) WHERE ([FunId] = @AV8FunId) AND ([HConId] = @AV41HConId) AND ([HPLFch] >= @AV47IniAnio) AND ([HPLFch] <= @AV15FechaEmision) AND ([TLId] <> '@') ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00943,1, GxCacheFrequency.OFF,true,false )
					,new CursorDef("P00944", "SELECT SUM([HMovCantS]) FROM [Historia] WITH (NOLOCK) WHERE ([FunId] = @AV8FunId) AND ([HConId] = @AV41HConId) AND ([HPLFch] >= @AV47IniAnio) AND ([HPLFch] <= @AV15FechaEmision) AND ([TLId] <> '@') ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00944,1, GxCacheFrequency.OFF,true,false )
				 };
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
						((short[]) buf[0])[0] = rslt.getShort(1);
						((short[]) buf[1])[0] = rslt.getShort(2);
						((short[]) buf[2])[0] = rslt.getShort(3);
						// Case 0 fills DiLId, DiLAnios and DiLDias in column order; cases 1 and 2
						// each fill a single sum.
						break;
					case 1 :
						((decimal[]) buf[0])[0] = rslt.getDecimal(1);
						break;
					case 2 :
						((decimal[]) buf[0])[0] = rslt.getDecimal(1);
						break;
			}
		}

	}

}
