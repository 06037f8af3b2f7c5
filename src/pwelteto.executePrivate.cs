/*
 * Builds and runs a user-defined report. Settings come from the XML file at AV18SDTWelteTosPath.
 * Classification fields, filter fields and calculated titles are validated, and each report field
 * becomes a SQL expression and column alias. The assembled SELECT, left-join FROM chain and WHERE
 * extract rows into #GenInf01, and flags set during that field pass decide which post-processing
 * steps run on it. Optional summary and sort steps move the data to #GenInf02 and #GenInf03. The
 * result is copied to a tempdb table whose name, filter text and column list are written back to
 * the same XML file before the viewer or CSV export runs.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Encryption;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public partial class pwelteto : GXProcedure
	{
		/// <summary>
		/// Every exit path calls cleanup() before returning. A rejected report is signalled by
		/// putting a message in AV16retMsg and setting AV42cancela to "S". A failure inside a
		/// subroutine is signalled by returnInSub, which is tested after each subroutine call. When
		/// the exit happens while a cursor loop is open, that cursor is closed first.
		/// </summary>
		private void executePrivate( )
		{
			// The start time is captured once. It appears in the header text built further down
			// and is passed to pefectuacalculos as the run's start time.
			AV100horaini = DateTimeUtil.Now( context);
			// The global settings supply two values used later. AV27base is the database the code
			// switches back to after each sp_rename run in TEMPDB. AV134Permisos is handed to
			// pborrafuncionarios after extraction.
			new get_sdtglobal(context ).execute( out  AV19SDTGlobal) ;
			AV27base = AV19SDTGlobal.gxTpr_Base;
			AV134Permisos = AV19SDTGlobal.gxTpr_Permisos;
			AV8file.Source = AV18SDTWelteTosPath;
			// The XML is deserialised into AV137SDTWelteTos, whose Infid parameterises every
			// report cursor below. The same object is reserialised to the same path at the end, so
			// this file is both the input and the output of the run.
			AV137SDTWelteTos.FromXml(AV8file.ReadAllText(""), null, "", "");
			#region *SELECT*
			/* Using cursor P008U2 */
			pr_default.execute(0);
			// Every row of cursor 0 overwrites AV50cfEmpresa. After the loop it holds the value
			// from the last row read, and it is left unchanged if the cursor returns no rows.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A360CfEmpresa = P008U2_A360CfEmpresa[0];
				n360CfEmpresa = P008U2_n360CfEmpresa[0];
				A347CfId = P008U2_A347CfId[0];
				AV50cfEmpresa = A360CfEmpresa;
				pr_default.readNext(0);
			}
			pr_default.close(0);
			#endregion
			// pparamlee takes its key pair and an index by reference and fills a text, a numeric
			// and a date value. Only the numeric one is kept here, narrowed to short. GXt_char1
			// and GXt_char2 are scratch variables reused for the ref arguments, which is why their
			// roles swap between calls.
			GXt_char1 = "DTrabajo";
			GXt_char2 = "Mensuales";
			GXt_int3 = 0;
			new pparamlee(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  GXt_int3, ref  AV131ParValorCa, ref  AV133ParValorNu, ref  AV132ParValorFe) ;
			// AV61DiasM is the fallback day count for rows whose FunMenJor is 'M' in the
			// leave-field expression built below. AV60DiasJ covers every other FunMenJor value.
			AV61DiasM = (short)(AV133ParValorNu);
			GXt_char2 = "DTrabajo";
			GXt_char1 = "Jornaleros";
			GXt_int3 = 0;
			new pparamlee(context ).execute( ref  GXt_char2, ref  GXt_char1, ref  GXt_int3, ref  AV131ParValorCa, ref  AV133ParValorNu, ref  AV132ParValorFe) ;
			AV60DiasJ = (short)(AV133ParValorNu);
			GXt_char2 = "MARCAS";
			GXt_char1 = "FunAId";
			GXt_int3 = 0;
			// The numeric value returned here becomes part of the alias "FUNATRVA FUNATRVAF<n>",
			// which is searched for in the table list when the supervisor joins are resolved. If
			// it returns 5, for example, the code looks for "FUNATRVA FUNATRVAF5".
			new pparln40(context ).execute( ref  GXt_char2, ref  GXt_char1, ref  GXt_int3, ref  AV170FunAIdMarcas) ;
			new pmodcampledicion(context ).execute( ) ;
			// returnInSub is tested after this and every later subroutine call. When it is true,
			// the run stops through cleanup without any further SQL.
			S111 ();
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			#region *SELECT*
			/* Using cursor P008U3 */
			pr_default.execute(1, new Object[] {AV137SDTWelteTos.gxTpr_Infid});
			// Only the first row for the report id is read. The loop breaks right away and keeps
			// InfDetRes and InfAltFila. InfDetRes equal to "R" switches on the summary path: GROUP
			// BY list, #GenInf02 and column renames. If no row exists, both variables keep their
			// previous values.
			while ( (pr_default.getStatus(1) != 101) )
			{
				A709InfId = P008U3_A709InfId[0];
				A711InfDetRes = P008U3_A711InfDetRes[0];
				A713InfAltFila = P008U3_A713InfAltFila[0];
				AV113InfDetRes = A711InfDetRes;
				AV105InfAltFila = A713InfAltFila;
				if (true) break;
			}
			pr_default.close(1);
			#endregion
			GXt_char2 = AV119log;
			new idunico(context ).execute( out  GXt_char2) ;
			// The log path gets a unique suffix from idunico, so concurrent runs use different
			// files. The path is stored in the web session, passed to several calculation
			// procedures and included in the viewer URL.
			AV119log = "PublicTempStorage\\LogGenerador" + GXt_char2 + ".txt";
			// This first AV144sql text is a header combining the report description and the start
			// time formatted by TToC. It is not executed as SQL.
			AV144sql = "Informe: " + AV137SDTWelteTos.gxTpr_Infdes + " - " + context.localUtil.TToC( AV100horaini, 8, 8, 0, 3, "/", ":", " ");
			// Each step places its text in AV144sql and passes it through S171 before anything
			// runs. For executable statements, the same text is then sent to the database, so what
			// S171 receives matches what is executed.
			S171 ();
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			AV20websession.Set("GI_LogGenerador", AV119log);
			#region *SELECT*
			/* Using cursor P008U4 */
			pr_default.execute(2, new Object[] {AV137SDTWelteTos.gxTpr_Infid});
			// For each row of cursor 2 (rows carrying CamId and InfCorClas), the inner cursor
			// looks for the same CamId among the report's data fields. AV65esta starts at "N" for
			// each outer row and becomes "S" when a match exists. The outer loop stops at the
			// first unmatched row.
			while ( (pr_default.getStatus(2) != 101) )
			{
				A709InfId = P008U4_A709InfId[0];
				A106CamId = P008U4_A106CamId[0];
				n106CamId = P008U4_n106CamId[0];
				A720InfCorClas = P008U4_A720InfCorClas[0];
				AV65esta = "N";
				AV39CamId = A106CamId;
				#region *SELECT*
				/* Using cursor P008U5 */
				pr_default.execute(3, new Object[] {A709InfId, AV39CamId});
				while ( (pr_default.getStatus(3) != 101) )
				{
					A106CamId = P008U5_A106CamId[0];
					n106CamId = P008U5_n106CamId[0];
					A717InfCorCamp = P008U5_A717InfCorCamp[0];
					AV65esta = "S";
					if (true) break;
				}
				pr_default.close(3);
				#endregion
				if ( StringUtil.StrCmp(AV65esta, "N") == 0 )
				{
					if (true) break;
				}
				pr_default.readNext(2);
			}
			pr_default.close(2);
			#endregion
			// AV65esta is "N" here only when the loop above stopped at a classification row with
			// no matching data field. The report is then rejected before any SQL is built.
			if ( StringUtil.StrCmp(AV65esta, "N") == 0 )
			{
				AV16retMsg = "No puede haber campos de días de licencia, acumuladores históricos o campos calculados en la clasificación que no estén incluidos en los datos";
				AV42cancela = "S";
				cleanup();
				return  ;
			}
			#region *SELECT*
			/* Using cursor P008U6 */
			pr_default.execute(4, new Object[] {AV137SDTWelteTos.gxTpr_Infid});
			// This repeats the same membership check for the filter rows (InfCorFilt) from cursor
			// 4. The first filter field not also present among the data fields stops the scan and
			// leads to rejection.
			while ( (pr_default.getStatus(4) != 101) )
			{
				A709InfId = P008U6_A709InfId[0];
				A106CamId = P008U6_A106CamId[0];
				n106CamId = P008U6_n106CamId[0];
				A722InfCorFilt = P008U6_A722InfCorFilt[0];
				AV65esta = "N";
				AV39CamId = A106CamId;
				#region *SELECT*
				/* Using cursor P008U7 */
				pr_default.execute(5, new Object[] {A709InfId, AV39CamId});
				while ( (pr_default.getStatus(5) != 101) )
				{
					A106CamId = P008U7_A106CamId[0];
					n106CamId = P008U7_n106CamId[0];
					A717InfCorCamp = P008U7_A717InfCorCamp[0];
					AV65esta = "S";
					if (true) break;
				}
				pr_default.close(5);
				#endregion
				if ( StringUtil.StrCmp(AV65esta, "N") == 0 )
				{
					if (true) break;
				}
				pr_default.readNext(4);
			}
			pr_default.close(4);
			#endregion
			if ( StringUtil.StrCmp(AV65esta, "N") == 0 )
			{
				AV16retMsg = "No puede haber campos de días de licencia, acumuladores históricos o campos calculados en los filtros que no estén incluidos en los datos";
				AV42cancela = "S";
				cleanup();
				return  ;
			}
			AV120Mal = "N";
			#region *SELECT*
			/* Using cursor P008U8 */
			pr_default.execute(6, new Object[] {AV137SDTWelteTos.gxTpr_Infid});
			// For each row of cursor 6, leeinforme4 loads the calculated-column definition. A
			// blank title aborts the run with a message naming the trimmed CamDes. Cursor 6 is
			// closed explicitly because the return happens inside its loop.
			while ( (pr_default.getStatus(6) != 101) )
			{
				A709InfId = P008U8_A709InfId[0];
				A106CamId = P008U8_A106CamId[0];
				n106CamId = P008U8_n106CamId[0];
				A717InfCorCamp = P008U8_A717InfCorCamp[0];
				A107CamDes = P008U8_A107CamDes[0];
				n107CamDes = P008U8_n107CamDes[0];
				A107CamDes = P008U8_A107CamDes[0];
				n107CamDes = P008U8_n107CamDes[0];
				new leeinforme4(context ).execute( AV137SDTWelteTos.gxTpr_Infid, A106CamId, out  AV15InfContenido, out  AV108InfCalTitulo, out  AV12InfCalFormula, out  AV9InfCalF1, out  AV10InfCalF2, out  AV11InfCalF3, out  AV107InfCalDesde, out  AV13InfCalHasta, out  AV14InfCalMesDia) ;
				if ( StringUtil.Len( StringUtil.RTrim( AV108InfCalTitulo)) == 0 )
				{
					AV16retMsg = "La columna calculada " + StringUtil.Trim( A107CamDes) + " no tiene título.";
					AV42cancela = "S";
					pr_default.close(6);
					cleanup();
					return  ;
				}
				pr_default.readNext(6);
			}
			pr_default.close(6);
			#endregion
			// These accumulators and flags are reset before the main field pass. They use "S"/""
			// or "S"/"N", 0/1 or bool, and each one set during the pass switches on a specific
			// post-extraction step later.
			AV52ColNombre = "";
			AV155totalFinal = "";
			AV83hayAster = "";
			AV92hayLicenci = "";
			AV82HayACH = "";
			AV85hayCalLiqFF = false;
			// The arrays are 1-based in the loop counter and 0-based in C#, hence GX_I-1. All 1000
			// edit-mask slots are cleared before the pass fills them by field position.
			GX_I = 1;
			while ( GX_I <= 1000 )
			{
				AV38CamEdicion[GX_I-1] = "";
				GX_I = (int)(GX_I+1);
			}
			AV64esCalculado = "N";
			AV93HayTasaBPS = "N";
			AV94HayTasaBSE = "N";
			AV96HayTopeBPSAgui = "N";
			AV95HayTopeBPS = "N";
			AV86HayCantLiq = "N";
			AV87HayCantMov = "N";
			AV168YaEstaFunApoBPS = 0;
			AV102iCamPlEdicion = 0;
			AV40CampoDeMarcas = 0;
			AV97HayUsuarioLDAP = 0;
			AV84HayAtAdicional = 0;
			AV46CargarDescripcionesHL = 0;
			AV89HayDscCausal = false;
			GX_I = 1;
			while ( GX_I <= 1000 )
			{
				AV160VecCamDes[GX_I-1] = "";
				GX_I = (int)(GX_I+1);
			}
			GX_I = 1;
			while ( GX_I <= 1000 )
			{
				AV161VecCamId[GX_I-1] = 0;
				GX_I = (int)(GX_I+1);
			}
			// AV104ind counts the filled entries of AV161VecCamId and AV160VecCamDes. Those two
			// parallel vectors record each result column's id and name for the later procedures
			// and for the Campos list written back to the XML.
			AV104ind = 0;
			#region *SELECT*
			/* Using cursor P008U9 */
			pr_default.execute(7, new Object[] {AV137SDTWelteTos.gxTpr_Infid});
			// This is the main field pass over cursor 7. For each data field it chooses an SQL
			// expression in AV31CamAtributo and an alias in AV33CamDes, then appends "expression
			// as [alias]" to AV139select. The if/else chain is tested top to bottom and the first
			// match wins. For example, id 98 with a non-blank CamTabla matches no branch and falls
			// to the final else, using the plain attribute.
			while ( (pr_default.getStatus(7) != 101) )
			{
				A709InfId = P008U9_A709InfId[0];
				A115CamPLEdici = P008U9_A115CamPLEdici[0];
				n115CamPLEdici = P008U9_n115CamPLEdici[0];
				A106CamId = P008U9_A106CamId[0];
				n106CamId = P008U9_n106CamId[0];
				A107CamDes = P008U9_A107CamDes[0];
				n107CamDes = P008U9_n107CamDes[0];
				A110CamTabla = P008U9_A110CamTabla[0];
				n110CamTabla = P008U9_n110CamTabla[0];
				A111CamAtribut = P008U9_A111CamAtribut[0];
				n111CamAtribut = P008U9_n111CamAtribut[0];
				A112CamSumar = P008U9_A112CamSumar[0];
				n112CamSumar = P008U9_n112CamSumar[0];
				A718InfAncho = P008U9_A718InfAncho[0];
				A717InfCorCamp = P008U9_A717InfCorCamp[0];
				A115CamPLEdici = P008U9_A115CamPLEdici[0];
				n115CamPLEdici = P008U9_n115CamPLEdici[0];
				A107CamDes = P008U9_A107CamDes[0];
				n107CamDes = P008U9_n107CamDes[0];
				A110CamTabla = P008U9_A110CamTabla[0];
				n110CamTabla = P008U9_n110CamTabla[0];
				A111CamAtribut = P008U9_A111CamAtribut[0];
				n111CamAtribut = P008U9_n111CamAtribut[0];
				A112CamSumar = P008U9_A112CamSumar[0];
				n112CamSumar = P008U9_n112CamSumar[0];
				// The position counter rises for every row, even without an edit mask.
				// AV38CamEdicion entries therefore stay aligned with field order, and a field
				// without a mask leaves an empty slot.
				AV102iCamPlEdicion = (int)(AV102iCamPlEdicion+1);
				if ( StringUtil.StrCmp(A115CamPLEdici, "") != 0 )
				{
					AV38CamEdicion[AV102iCamPlEdicion-1] = A115CamPLEdici;
				}
				// A comma is added before each expression except the first, judged by whether
				// AV139select already has non-blank text.
				if ( StringUtil.Len( StringUtil.RTrim( AV139select)) > 0 )
				{
					AV139select += ",";
				}
				AV39CamId = A106CamId;
				AV33CamDes = StringUtil.Trim( A107CamDes);
				AV41CamTabla = A110CamTabla;
				// leeinforme4 is called for every field, not only calculated ones. The calculated
				// branches below read its outputs: content type AV15InfContenido, title, formula,
				// the three condition texts, and the date-range parameters.
				new leeinforme4(context ).execute( AV137SDTWelteTos.gxTpr_Infid, A106CamId, out  AV15InfContenido, out  AV108InfCalTitulo, out  AV12InfCalFormula, out  AV9InfCalF1, out  AV10InfCalF2, out  AV11InfCalF3, out  AV107InfCalDesde, out  AV13InfCalHasta, out  AV14InfCalMesDia) ;
				// Ids 2 and 3 keep their description in AV52ColNombre as well as their attribute.
				if ( ( AV39CamId == 2 ) || ( AV39CamId == 3 ) )
				{
					AV52ColNombre = A107CamDes;
					AV31CamAtributo = A111CamAtribut;
				}
				else if ( AV39CamId == 68 )
				{
					// S181 is called before every branch that reads AV67FecEmision. Cursor 7 is
					// closed before returning if it fails.
					S181 ();
					if ( returnInSub )
					{
						pr_default.close(7);
						cleanup();
						return  ;
					}
					// This computes whole years elapsed from FunNacim to the emission date: year
					// difference minus one when the emission month*100+day is before the birth
					// month*100+day. For example, emission month 3 day 15 gives 315. A birthday in
					// month 6 day 1 gives 601. Since 315 < 601, the CASE yields 1 and the year
					// difference is reduced by 1.
					AV31CamAtributo = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( AV67FecEmision)), 10, 0)) + "-year(FunNacim)-case when " + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( AV67FecEmision)), 10, 0)) + "*100+" + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( AV67FecEmision)), 10, 0)) + "<month(FunNacim)*100+day(FunNacim) then 1 else 0 end";
				}
				else if ( ( AV39CamId == 98 ) && ( String.IsNullOrEmpty(StringUtil.RTrim( A110CamTabla)) ) )
				{
					// Ids 98 and 99 take this path only when CamTabla is blank. Id 99 also sets
					// AV83hayAster, which stops the extra [*] column from being added later when
					// subtotals exist.
					AV155totalFinal = "S";
					AV31CamAtributo = A111CamAtribut;
				}
				else if ( ( AV39CamId == 99 ) && ( String.IsNullOrEmpty(StringUtil.RTrim( A110CamTabla)) ) )
				{
					AV155totalFinal = "S";
					AV83hayAster = "S";
					AV31CamAtributo = A111CamAtribut;
				}
				else if ( AV39CamId == 125 )
				{
					S141 ();
					if ( returnInSub )
					{
						pr_default.close(7);
						cleanup();
						return  ;
					}
				}
				else if ( AV39CamId == 127 )
				{
					// The result for id 127 depends on field order. If a field in 183–184 was
					// already processed, AV98HayVigenciaSS is 1 and the column is CHSegSalud.
					// Otherwise "%1" in the attribute is replaced by Year*100+Month of the
					// emission date, so year 2000 and month 7 give 200007.
					if ( AV98HayVigenciaSS == 0 )
					{
						S181 ();
						if ( returnInSub )
						{
							pr_default.close(7);
							cleanup();
							return  ;
						}
						AV71FechaNumero = DateTimeUtil.Year( AV67FecEmision)*100 + DateTimeUtil.Month( AV67FecEmision);
						AV31CamAtributo = StringUtil.StringReplace( A111CamAtribut, "%1", StringUtil.Trim( StringUtil.Str( (decimal)(AV71FechaNumero), 10, 0)));
					}
					else
					{
						AV31CamAtributo = "CHSegSalud";
					}
				}
				else if ( ( AV39CamId >= 143 ) && ( AV39CamId <= 152 ) )
				{
					// Only the first field in 143–152 adds the helper columns DiLId,
					// FunDiasTrabajoAnual, FunHrsDiarias, FunFecBaja, FunFecRecono and FunMenJor
					// in front of its own attribute. Later fields add only their attribute. These
					// helpers are dropped again after pcargadiaslicencia.
					if ( StringUtil.StrCmp(AV92hayLicenci, "") == 0 )
					{
						S181 ();
						if ( returnInSub )
						{
							pr_default.close(7);
							cleanup();
							return  ;
						}
						// FunDiasTrabajoAnual is FunDiasTra when it is non-zero, otherwise
						// AV61DiasM for FunMenJor 'M' and AV60DiasJ for any other value. Str pads
						// to width 3, so 30 is written as " 30", which is still a valid SQL
						// number.
						AV31CamAtributo = "DiLId,iif(FunDiasTra<>0,FunDiasTra,iif(FunMenJor='M',"+StringUtil.Str( (decimal)(AV61DiasM), 3, 0)+","+StringUtil.Str( (decimal)(AV60DiasJ), 3, 0)+")) as FunDiasTrabajoAnual,FunHrsDiar as FunHrsDiarias,FunFecBaja,FunFecReco as FunFecRecono,FunMenJor,"+A111CamAtribut;
						AV92hayLicenci = "S";
					}
					else
					{
						AV31CamAtributo = A111CamAtribut;
					}
				}
				else if ( AV39CamId == 178 )
				{
					S181 ();
					if ( returnInSub )
					{
						pr_default.close(7);
						cleanup();
						return  ;
					}
					// This uses the same completed-years formula as id 68, applied to FunFecIngr
					// instead of FunNacim.
					AV31CamAtributo = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( AV67FecEmision)), 10, 0)) + "-year(FunFecIngr)-case when " + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( AV67FecEmision)), 10, 0)) + "*100+" + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( AV67FecEmision)), 10, 0)) + "<month(FunFecIngr)*100+day(FunFecIngr) then 1 else 0 end";
				}
				else if ( ( AV39CamId >= 183 ) && ( AV39CamId <= 184 ) )
				{
					// Setting AV98HayVigenciaSS here affects ids 127 and 185 only when they come
					// after this field in cursor order.
					AV98HayVigenciaSS = 1;
					AV31CamAtributo = A111CamAtribut;
				}
				else if ( A106CamId == 185 )
				{
					if ( AV98HayVigenciaSS == 0 )
					{
						S181 ();
						if ( returnInSub )
						{
							pr_default.close(7);
							cleanup();
							return  ;
						}
						AV71FechaNumero = DateTimeUtil.Year( AV67FecEmision)*100 + DateTimeUtil.Month( AV67FecEmision);
						// The subquery takes the most recent cargoshi row for the same funid and
						// funal whose chanio*100+chmes is at or before the emission month, and
						// maps CHMovFijo 1 to 'S'. When no row qualifies, the subquery yields
						// NULL, which matches no WHEN, so the result is 'N'.
						AV31CamAtributo = "CASE (select top 1 CHMovFijo from cargoshi where funid=cargosfu.funid and funal=cargosfu.funal and chanio*100+chmes<=" + StringUtil.Trim( StringUtil.Str( (decimal)(AV71FechaNumero), 10, 0)) + " order by chanio desc,chmes desc) WHEN 1 THEN 'S' ELSE 'N' END ";
					}
					else
					{
						AV31CamAtributo = A111CamAtribut;
					}
				}
				else if ( A106CamId == 186 )
				{
					// Id 186 selects FunCauBaja plus a 130-space literal under the field's alias.
					// SELECT INTO sizes that column from the literal, leaving room for the text
					// later written from FunCauBaja, after which FunCauBaja is dropped.
					AV31CamAtributo = "FunCauBaja,'" + StringUtil.Space( 130) + "'";
					AV34CamDesCauBaja = A107CamDes;
					AV89HayDscCausal = true;
				}
				else if ( ( ( AV39CamId >= 400 ) && ( AV39CamId <= 499 ) ) || ( ( AV39CamId >= 901 ) && ( AV39CamId <= 998 ) ) )
				{
					// The first field in 400–499 or 901–998 copies the ACH date, quotation and the
					// two aguinaldo bounds from the XML, and appends a filter note to AV72filtro.
					// It also adds the ACHFunAL, ACHFunFecReco and ACHAumId helper columns, which
					// are dropped after pcargaach. Later fields in these ranges add only their
					// attribute.
					if ( StringUtil.StrCmp(AV82HayACH, "") == 0 )
					{
						AV68FechaACH = AV137SDTWelteTos.gxTpr_Fechaach;
						AV55CotiACH = AV137SDTWelteTos.gxTpr_Cotiach;
						AV117IniAguiACH = AV137SDTWelteTos.gxTpr_Iniaguiach;
						AV73FinAguiACH = AV137SDTWelteTos.gxTpr_Finaguiach;
						AV72filtro = AV72filtro + "ACH hist al " + context.localUtil.DToC( AV68FechaACH, 2, "/") + "; ";
						AV44cantFiltro = (int)(AV44cantFiltro+1);
						AV31CamAtributo = "CARGOSFU.FunAl as ACHFunAL,FunFecReco as ACHFunFecReco,AumId as ACHAumId," + A111CamAtribut;
						AV82HayACH = "S";
					}
					else
					{
						AV31CamAtributo = A111CamAtribut;
					}
				}
				else if ( ( ( AV39CamId >= 508 ) && ( AV39CamId <= 514 ) ) || ( ( AV39CamId >= 540 ) && ( AV39CamId <= 547 ) ) )
				{
					// Any field in 508–514 or 540–547 sets AV40CampoDeMarcas. After the filters
					// are processed, the report is rejected unless AV90HayFiltroFecha is non-zero.
					AV40CampoDeMarcas = 1;
					AV31CamAtributo = A111CamAtribut;
				}
				else if ( AV39CamId == 558 )
				{
					AV31CamAtributo = "LTRIM(RTRIM(" + A111CamAtribut + "))";
				}
				else if ( A106CamId == 533 )
				{
					// Id 533 keeps its alias in AV32CamConcHL. After extraction, a descHL column
					// is filled from this column's codes, the code column is dropped and descHL is
					// renamed to this alias.
					AV32CamConcHL = A107CamDes;
					AV31CamAtributo = A111CamAtribut;
					AV46CargarDescripcionesHL = 1;
				}
				else if ( ( AV39CamId >= 600 ) && ( AV39CamId <= 619 ) )
				{
					// Ids 600–619 are calculated columns: every one sets AV64esCalculado and uses
					// the calculated title as its alias. Content 1 builds a Ficha sum, content 6 a
					// BASICOS1 lookup, and any other content the plain attribute.
					AV64esCalculado = "S";
					if ( AV15InfContenido == 1 )
					{
						S181 ();
						if ( returnInSub )
						{
							pr_default.close(7);
							cleanup();
							return  ;
						}
						GXt_char2 = "W";
						GXt_char1 = "FicCod";
						GXt_char4 = "C";
						GXt_char5 = "";
						GXt_char6 = "D";
						GXt_char7 = "";
						// The formula is passed to pconvcondicion with FicCod as the field, and
						// the result comes back in AV163where1. That text is embedded in
						// parentheses inside the Ficha subquery.
						new pconvcondicion(context ).execute( ref  GXt_char2, ref  AV39CamId, ref  GXt_char1, ref  AV108InfCalTitulo, ref  GXt_char4, ref  GXt_char5, ref  GXt_char6, ref  AV12InfCalFormula, ref  GXt_char7, ref  AV163where1) ;
						AV145StrFecha = "01/01/1753";
						// Each of the three calls receives the emission date and returns text into
						// its own scratch string. The three strings are placed as quoted literals
						// for the upper FunFecIngr bound, the FunFecBaja comparison and the upper
						// FicFec bound. A FunFecBaja of '17530101' is also accepted alongside the
						// FunFecBaja comparison.
						GXt_char7 = AV31CamAtributo;
						new pdtocaaaammdd(context ).execute( ref  AV67FecEmision, ref  GXt_char7) ;
						GXt_char6 = AV31CamAtributo;
						new pdtocaaaammdd(context ).execute( ref  AV67FecEmision, ref  GXt_char6) ;
						GXt_char5 = AV31CamAtributo;
						new pdtocaaaammdd(context ).execute( ref  AV67FecEmision, ref  GXt_char5) ;
						AV31CamAtributo = "(select sum(FicNumero) from Ficha where Ficha.FunId=Funciona.FunId and (" + AV163where1 + ") and FicFec between (select min(FunFecIngr) from CargosFu where CargosFu.FunId = Ficha.FunId and FunFecIngr <= '" + GXt_char7 + "' and (FunFecBaja >= '" + GXt_char6 + "' or FunFecBaja = '17530101')) and '" + GXt_char5 + "')";
					}
					else if ( AV15InfContenido == 2 )
					{
						AV31CamAtributo = A111CamAtribut;
					}
					else if ( AV15InfContenido == 6 )
					{
						// Content 6 reads its formula by position: characters 1–4 are the numeric
						// BasId, character 5 the Cargo flag and character 6 the CCosto flag. For
						// example, "0012SN" gives BasId 12 with Cargo "S" and CCosto "N". That
						// adds the CARGOSFU match and appends ",CARGOSFU" to AV41CamTabla. Flag
						// pairs outside S/N leave only the BasId condition before the closing
						// parenthesis.
						AV28BasId = (short)(NumberUtil.Val( StringUtil.Substring( AV12InfCalFormula, 1, 4), "."));
						AV47Cargo = StringUtil.Substring( AV12InfCalFormula, 5, 1);
						AV48CCosto = StringUtil.Substring( AV12InfCalFormula, 6, 1);
						AV31CamAtributo = "(select BasImp from BASICOS1 where BASICOS1.BasId = " + StringUtil.Trim( StringUtil.Str( (decimal)(AV28BasId), 10, 0));
						if ( ( StringUtil.StrCmp(AV47Cargo, "N") == 0 ) && ( StringUtil.StrCmp(AV48CCosto, "N") == 0 ) )
						{
							AV31CamAtributo += " and BASICOS1.CarId = 0 and BASICOS1.CCId = ''";
						}
						else if ( ( StringUtil.StrCmp(AV47Cargo, "S") == 0 ) && ( StringUtil.StrCmp(AV48CCosto, "N") == 0 ) )
						{
							AV31CamAtributo += " and CARGOSFU.FunCarId = BASICOS1.CarId and BASICOS1.CCId = ''";
							AV41CamTabla += ",CARGOSFU";
						}
						else if ( ( StringUtil.StrCmp(AV47Cargo, "N") == 0 ) && ( StringUtil.StrCmp(AV48CCosto, "S") == 0 ) )
						{
							AV31CamAtributo += " and CARGOSCC.FunCCId = BASICOS1.CCId and BASICOS1.CarId = 0";
							AV41CamTabla += ",CARGOSFU,CARGOSCC";
						}
						else if ( ( StringUtil.StrCmp(AV47Cargo, "S") == 0 ) && ( StringUtil.StrCmp(AV48CCosto, "S") == 0 ) )
						{
							AV31CamAtributo += " and CARGOSFU.FunCarId = BASICOS1.CarId and CARGOSCC.FunCCId = BASICOS1.CCId";
							AV41CamTabla += ",CARGOSFU,CARGOSCC";
						}
						AV31CamAtributo += ")";
					}
					else
					{
						AV31CamAtributo = A111CamAtribut;
					}
					AV33CamDes = AV108InfCalTitulo;
				}
				else if ( AV39CamId == 620 )
				{
					AV31CamAtributo = A111CamAtribut;
					AV95HayTopeBPS = "S";
					AV36CamDesTopeBPS = A107CamDes;
				}
				else if ( AV39CamId == 621 )
				{
					AV31CamAtributo = A111CamAtribut;
					AV96HayTopeBPSAgui = "S";
					AV37CamDesTopeBPSAgui = A107CamDes;
				}
				else if ( AV39CamId == 622 )
				{
					AV31CamAtributo = "CARGOSFU.FunBSE, " + A111CamAtribut;
					AV94HayTasaBSE = "S";
				}
				else if ( ( AV39CamId == 623 ) || ( AV39CamId == 644 ) || ( AV39CamId == 645 ) || ( AV39CamId == 646 ) )
				{
					AV93HayTasaBPS = "S";
					if ( AV168YaEstaFunApoBPS == 0 )
					{
						AV31CamAtributo = "CARGOSFU.FunApoBPS, " + A111CamAtribut;
						AV168YaEstaFunApoBPS = 1;
					}
					else
					{
						AV31CamAtributo = A111CamAtribut;
					}
				}
				else if ( ( AV39CamId >= 701 ) && ( AV39CamId <= 799 ) )
				{
					// Ids 701–799 combine up to three conditions from F1–F3 over HConId,
					// CONCEPT.ConGrupo and HConTipo. Each non-blank one is parenthesised and
					// joined with "and". For example, only F1 and F3 present gives "(w1) and
					// (w3)". The three where strings are cleared first so values from a previous
					// field cannot leak in.
					AV163where1 = "";
					AV164Where2 = "";
					AV165Where3 = "";
					if ( StringUtil.Len( StringUtil.RTrim( AV9InfCalF1)) > 0 )
					{
						GXt_char7 = "W";
						GXt_char6 = "HConId";
						GXt_char5 = "N";
						GXt_char4 = "";
						GXt_char2 = "D";
						GXt_char1 = "";
						new pconvcondicion(context ).execute( ref  GXt_char7, ref  AV39CamId, ref  GXt_char6, ref  AV108InfCalTitulo, ref  GXt_char5, ref  GXt_char4, ref  GXt_char2, ref  AV9InfCalF1, ref  GXt_char1, ref  AV163where1) ;
					}
					if ( StringUtil.Len( StringUtil.RTrim( AV10InfCalF2)) > 0 )
					{
						GXt_char7 = "W";
						GXt_char6 = "CONCEPT.ConGrupo";
						GXt_char5 = "C";
						GXt_char4 = "";
						GXt_char2 = "D";
						GXt_char1 = "";
						new pconvcondicion(context ).execute( ref  GXt_char7, ref  AV39CamId, ref  GXt_char6, ref  AV108InfCalTitulo, ref  GXt_char5, ref  GXt_char4, ref  GXt_char2, ref  AV10InfCalF2, ref  GXt_char1, ref  AV164Where2) ;
					}
					if ( StringUtil.Len( StringUtil.RTrim( AV11InfCalF3)) > 0 )
					{
						GXt_char7 = "W";
						GXt_char6 = "HConTipo";
						GXt_char5 = "N";
						GXt_char4 = "";
						GXt_char2 = "D";
						GXt_char1 = "";
						new pconvcondicion(context ).execute( ref  GXt_char7, ref  AV39CamId, ref  GXt_char6, ref  AV108InfCalTitulo, ref  GXt_char5, ref  GXt_char4, ref  GXt_char2, ref  AV11InfCalF3, ref  GXt_char1, ref  AV165Where3) ;
					}
					AV166WhereAux = "";
					if ( StringUtil.Len( StringUtil.RTrim( AV163where1)) > 0 )
					{
						AV166WhereAux = "(" + AV163where1 + ")";
					}
					if ( StringUtil.Len( StringUtil.RTrim( AV164Where2)) > 0 )
					{
						if ( StringUtil.Len( StringUtil.RTrim( AV166WhereAux)) == 0 )
						{
							AV166WhereAux = "(" + AV164Where2 + ")";
						}
						else
						{
							AV166WhereAux = AV166WhereAux + " and (" + AV164Where2 + ")";
						}
					}
					if ( StringUtil.Len( StringUtil.RTrim( AV165Where3)) > 0 )
					{
						if ( StringUtil.Len( StringUtil.RTrim( AV166WhereAux)) == 0 )
						{
							AV166WhereAux = "(" + AV165Where3 + ")";
						}
						else
						{
							AV166WhereAux = AV166WhereAux + " and (" + AV165Where3 + ")";
						}
					}
					// A non-empty InfCalMesDia sets AV85hayCalLiqFF, which later triggers
					// prencalliqff. It also narrows the CASE condition to the HPLFCH range
					// returned by infcalfechas. The range literals come from DToC and are parsed
					// by the server under the SET DATEFORMAT DMY issued before extraction.
					if ( StringUtil.StrCmp(AV14InfCalMesDia, "") != 0 )
					{
						AV85hayCalLiqFF = true;
						S181 ();
						if ( returnInSub )
						{
							pr_default.close(7);
							cleanup();
							return  ;
						}
						new infcalfechas(context ).execute( ref  AV67FecEmision, ref  AV107InfCalDesde, ref  AV13InfCalHasta, ref  AV14InfCalMesDia, ref  AV69FechaDesde, ref  AV70FechaHasta) ;
						if ( StringUtil.Len( StringUtil.RTrim( AV166WhereAux)) > 0 )
						{
							AV166WhereAux += " and ";
						}
						AV166WhereAux += "HPLFCH >= '";
						AV166WhereAux = AV166WhereAux + context.localUtil.DToC( AV69FechaDesde, 2, "/") + "' and HPLFCH <= '" + context.localUtil.DToC( AV70FechaHasta, 2, "/") + "'";
					}
					// Content 3, 4 and 5 select HMovCantS, HMovImp and HImpME. With a condition
					// the value is wrapped as CASE WHEN cond THEN value ELSE 0 END, so rows
					// failing it add 0 instead of being excluded. Without a condition the bare
					// column is used.
					if ( AV15InfContenido == 3 )
					{
						if ( StringUtil.StrCmp(AV166WhereAux, "") != 0 )
						{
							AV31CamAtributo = "CASE WHEN " + StringUtil.Trim( AV166WhereAux) + " THEN HMovCantS ELSE 0 END ";
						}
						else
						{
							AV31CamAtributo = "HMovCantS";
						}
					}
					else if ( AV15InfContenido == 4 )
					{
						if ( StringUtil.StrCmp(AV166WhereAux, "") != 0 )
						{
							AV31CamAtributo = "CASE WHEN " + StringUtil.Trim( AV166WhereAux) + " THEN HMovImp ELSE 0 END ";
						}
						else
						{
							AV31CamAtributo = "HMovImp";
						}
					}
					else if ( AV15InfContenido == 5 )
					{
						if ( StringUtil.StrCmp(AV166WhereAux, "") != 0 )
						{
							AV31CamAtributo = "CASE WHEN " + StringUtil.Trim( AV166WhereAux) + " THEN HImpME ELSE 0 END";
						}
						else
						{
							AV31CamAtributo = "HImpME";
						}
					}
					else
					{
						AV31CamAtributo = A111CamAtribut;
					}
					AV33CamDes = AV108InfCalTitulo;
				}
				else if ( A106CamId == 999 )
				{
					AV97HayUsuarioLDAP = 1;
					AV31CamAtributo = A111CamAtribut;
				}
				else if ( ( A106CamId >= 800 ) && ( A106CamId <= 899 ) )
				{
					AV84HayAtAdicional = 1;
					AV31CamAtributo = A111CamAtribut;
				}
				else
				{
					AV31CamAtributo = A111CamAtribut;
				}
				// The vectors hold at most 1000 entries. A field beyond that aborts the report,
				// with the overflow text both passed to S171 and returned as AV16retMsg.
				if ( AV104ind < 1000 )
				{
					AV104ind = (short)(AV104ind+1);
					AV161VecCamId[AV104ind-1] = A106CamId;
					AV160VecCamDes[AV104ind-1] = AV33CamDes;
				}
				else
				{
					AV144sql = "PWelteTo: Excede dimensión de tabla vecCamDes()";
					S171 ();
					if ( returnInSub )
					{
						pr_default.close(7);
						cleanup();
						return  ;
					}
					AV16retMsg = AV144sql;
					AV42cancela = "S";
					pr_default.close(7);
					cleanup();
					return  ;
				}
				// The alias is bracketed so descriptions with spaces or symbols are valid column
				// names. For example, attribute FunNom with description "Nombre" appends "FunNom
				// as [Nombre]".
				AV139select = AV139select + StringUtil.Trim( AV31CamAtributo) + " as [" + AV33CamDes + "]";
				// In summary mode ("R"), non-summed fields go into both the grouped select and
				// GROUP BY. A summed field becomes "sum([d]) as [Xd]". For example, "Sueldo"
				// yields "sum([Sueldo]) as [XSueldo]", and the X prefix is removed by sp_rename
				// once #GenInf02 exists.
				if ( StringUtil.StrCmp(AV113InfDetRes, "R") == 0 )
				{
					if ( StringUtil.Len( StringUtil.RTrim( AV141selectg)) > 0 )
					{
						AV141selectg += ",";
					}
					if ( StringUtil.StrCmp(A112CamSumar, "S") != 0 )
					{
						AV141selectg = AV141selectg + "[" + AV33CamDes + "]";
						if ( StringUtil.Len( StringUtil.RTrim( AV77group)) > 0 )
						{
							AV77group += ",";
						}
						AV77group = AV77group + "[" + AV33CamDes + "]";
					}
					else
					{
						AV141selectg = AV141selectg + "sum([" + AV33CamDes + "]) as [X" + AV33CamDes + "]";
					}
				}
				// Column widths are stored by the field's InfCorCamp position, which is 1-based,
				// hence the -1.
				AV106InfAncho[A717InfCorCamp-1] = A718InfAncho;
				S131 ();
				if ( returnInSub )
				{
					pr_default.close(7);
					cleanup();
					return  ;
				}
				pr_default.readNext(7);
			}
			pr_default.close(7);
			#endregion
			// When either BPS cap field is present, four extra columns are selected: FunTopeMon,
			// both cap amounts as two-decimal literals, and HISTORIA.HPLFch. The cap updates use
			// them, and they are dropped right after those updates.
			if ( ( StringUtil.StrCmp(AV95HayTopeBPS, "S") == 0 ) || ( StringUtil.StrCmp(AV96HayTopeBPSAgui, "S") == 0 ) )
			{
				AV153TopeMontepio = AV137SDTWelteTos.gxTpr_Topemontepio;
				AV154TopeMontepioAFAP = AV137SDTWelteTos.gxTpr_Topemontepioafap;
				AV139select = AV139select + ", FUNCIONA.FunTopeMon as TopeBPSFunTopeMon," + StringUtil.Trim( StringUtil.Str( AV153TopeMontepio, 15, 2)) + " as TopeMontepio, " + StringUtil.Trim( StringUtil.Str( AV154TopeMontepioAFAP, 15, 2)) + " as TopeMontepioAFAP, HISTORIA.HPLFch ";
			}
			// FunId is appended to every extraction. Later steps need it to join #GenInfTmp05
			// rows, and it is dropped before the summary step.
			AV139select += ",FUNCIONA.FunId";
			S151 ();
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			// The WHERE, calculated-filter, HAVING and filter-count variables are cleared
			// immediately before S161. They are read only after S161 returns.
			AV42cancela = "";
			AV162where = "";
			AV167whereCalculados = "";
			AV81having = "";
			AV44cantFiltro = 0;
			S161 ();
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			if ( ( AV90HayFiltroFecha == 0 ) && ( AV40CampoDeMarcas == 1 ) )
			{
				AV16retMsg = "Si incluyó campos calculados de marcas en el informe, debe incluir un filtro por fecha.";
				AV42cancela = "S";
				cleanup();
				return  ;
			}
			if ( StringUtil.Len( StringUtil.RTrim( AV110InfCondiciFechaMarcas)) > 0 )
			{
				new paplicafiltrofecha(context ).execute(  ref  AV110InfCondiciFechaMarcas) ;
			}
			// When any field in 800–899 is present, rows with FunId 0 are excluded from the
			// extraction.
			if ( AV84HayAtAdicional == 1 )
			{
				if ( StringUtil.Len( StringUtil.RTrim( AV162where)) > 0 )
				{
					AV162where += " and ";
				}
				AV162where += "not(FUNCIONA.FunId = 0)";
			}
			// When subtotals are requested and no id 99 field already supplied one, an empty [*]
			// column is added to both select lists. It is also registered in the vectors as id 99
			// with name "*", so later procedures see it.
			if ( ( AV45cantSubtot > 0 ) && ( StringUtil.StrCmp(AV83hayAster, "S") != 0 ) )
			{
				AV139select += ",'' as [*]";
				AV141selectg += ",'' as [*]";
				AV104ind = (short)(AV104ind+1);
				AV161VecCamId[AV104ind-1] = 99;
				AV160VecCamDes[AV104ind-1] = "*";
			}
			// AV150TFrom marks which entries of AV156TTabla join the FROM chain, and entry 0 is
			// always included. Each rule marks a table that another marked table needs. The 25→9
			// rule runs before the rule for entry 1, so a table marked only via 25 still pulls in
			// entry 1.
			AV150TFrom[0] = "S";
			if ( StringUtil.StrCmp(AV150TFrom[25], "S") == 0 )
			{
				AV150TFrom[9] = "S";
			}
			if ( ( StringUtil.StrCmp(AV150TFrom[2], "S") == 0 ) || ( StringUtil.StrCmp(AV150TFrom[9], "S") == 0 ) || ( StringUtil.StrCmp(AV150TFrom[11], "S") == 0 ) || ( StringUtil.StrCmp(AV150TFrom[25], "S") == 0 ) || ( StringUtil.StrCmp(AV150TFrom[37], "S") == 0 ) )
			{
				AV150TFrom[1] = "S";
			}
			if ( ( StringUtil.StrCmp(AV150TFrom[4], "S") == 0 ) || ( StringUtil.StrCmp(AV150TFrom[10], "S") == 0 ) || ( StringUtil.StrCmp(AV150TFrom[12], "S") == 0 ) || ( StringUtil.StrCmp(AV150TFrom[33], "S") == 0 ) )
			{
				AV150TFrom[3] = "S";
			}
			if ( StringUtil.StrCmp(AV150TFrom[17], "S") == 0 )
			{
				AV150TFrom[16] = "S";
			}
			if ( StringUtil.StrCmp(AV150TFrom[21], "S") == 0 )
			{
				AV150TFrom[20] = "S";
			}
			if ( StringUtil.StrCmp(AV150TFrom[29], "S") == 0 )
			{
				AV150TFrom[20] = "S";
			}
			if ( StringUtil.StrCmp(AV150TFrom[31], "S") == 0 )
			{
				AV150TFrom[13] = "S";
			}
			// When the "SUPERVI1 SUPERVI1POR" entry is marked, the marks-attribute entry built
			// from AV170FunAIdMarcas is also marked. The inner search reuses AV101i, and the outer
			// loop breaks immediately afterwards. The two passes below apply the same pattern to
			// other alias pairs.
			AV101i = 1;
			while ( AV101i <= AV148TDim )
			{
				if ( ( StringUtil.StrCmp(AV156TTabla[AV101i-1], "SUPERVI1 SUPERVI1POR") == 0 ) && ( StringUtil.StrCmp(AV150TFrom[AV101i-1], "S") == 0 ) )
				{
					AV101i = 1;
					while ( AV101i <= AV148TDim )
					{
						if ( StringUtil.StrCmp(AV156TTabla[AV101i-1], "FUNATRVA FUNATRVAF" + StringUtil.Trim( StringUtil.Str( (decimal)(AV170FunAIdMarcas), 10, 0))) == 0 )
						{
							AV150TFrom[AV101i-1] = "S";
							if (true) break;
						}
						AV101i = (int)(AV101i+1);
					}
					if (true) break;
				}
				AV101i = (int)(AV101i+1);
			}
			AV101i = 1;
			while ( AV101i <= AV148TDim )
			{
				if ( ( StringUtil.StrCmp(AV156TTabla[AV101i-1], "GRUPOSHO GRUPOSHOSUP") == 0 ) && ( StringUtil.StrCmp(AV150TFrom[AV101i-1], "S") == 0 ) )
				{
					AV101i = 1;
					while ( AV101i <= AV148TDim )
					{
						if ( StringUtil.StrCmp(AV156TTabla[AV101i-1], "SUPERVIS SUPERVIST") == 0 )
						{
							AV150TFrom[AV101i-1] = "S";
							if (true) break;
						}
						AV101i = (int)(AV101i+1);
					}
					if (true) break;
				}
				AV101i = (int)(AV101i+1);
			}
			AV101i = 1;
			while ( AV101i <= AV148TDim )
			{
				if ( ( StringUtil.StrCmp(AV156TTabla[AV101i-1], "SUPERVI1 SUPERVI1A") == 0 ) && ( StringUtil.StrCmp(AV150TFrom[AV101i-1], "S") == 0 ) )
				{
					AV101i = 1;
					while ( AV101i <= AV148TDim )
					{
						if ( StringUtil.StrCmp(AV156TTabla[AV101i-1], "FUNATRVA FUNATRVAF" + StringUtil.Trim( StringUtil.Str( (decimal)(AV170FunAIdMarcas), 10, 0))) == 0 )
						{
							AV150TFrom[AV101i-1] = "S";
							if (true) break;
						}
						AV101i = (int)(AV101i+1);
					}
					if (true) break;
				}
				AV101i = (int)(AV101i+1);
			}
			// The FROM clause starts with table 0. Each later marked table adds " left join T on
			// cond", and from the third marked table onward the chain so far is parenthesised. For
			// example, A, B, C gives "(A left join B on x) left join C on y". Entry 4 uses a fixed
			// CARGOSFU–HISTORIA condition when entry 2 is marked.
			AV74from = AV156TTabla[0];
			AV57cuenta = 1;
			AV101i = 2;
			while ( AV101i <= AV148TDim )
			{
				if ( StringUtil.StrCmp(AV150TFrom[AV101i-1], "S") == 0 )
				{
					AV57cuenta = (int)(AV57cuenta+1);
					if ( AV57cuenta >= 3 )
					{
						AV74from = "(" + AV74from + ")";
					}
					AV74from = AV74from + " left join " + AV156TTabla[AV101i-1];
					if ( ( AV101i == 4 ) && ( StringUtil.StrCmp(AV150TFrom[1], "S") == 0 ) )
					{
						AV74from += " on (CARGOSFU.FunAL=HISTORIA.HAL) and (CARGOSFU.FunId=HISTORIA.FunId)";
					}
					else
					{
						AV74from = AV74from + " on " + AV152TOn[AV101i-1];
					}
				}
				AV101i = (int)(AV101i+1);
			}
			AV144sql = "** Paso 1: Extraccion";
			S171 ();
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			// DATEFORMAT DMY and DATEFIRST 7 are sent as separate commands before the extraction.
			// They control how SQL Server parses the date literals built above and how it numbers
			// weekdays.
			AV144sql = "SET DATEFORMAT DMY";
			S171 ();
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			cmdBuffer=" " + AV144sql;
			// Each executable step follows this pattern: create a GxCommand on the default
			// datastore with the text, set the error mask, execute, then drop the command.
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt();
			RGZ.Drop();
			AV144sql = "SET DATEFIRST 7";
			S171 ();
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			cmdBuffer=" " + AV144sql;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt();
			RGZ.Drop();
			AV124NombreTabla = "#GenInf01";
			// SELECT INTO creates #GenInf01 from the assembled parts and adds an IDENTITY bigint
			// Id starting at 1 with step 1.
			AV144sql = "SELECT " + AV139select + ",IDENTITY(bigint,1,1) AS Id";
			AV144sql = AV144sql + " INTO " + AV124NombreTabla;
			AV144sql = AV144sql + " FROM " + AV74from;
			if ( StringUtil.Len( StringUtil.RTrim( AV162where)) > 0 )
			{
				AV144sql = AV144sql + " WHERE " + AV162where;
			}
			// When the table at entry 3 is marked and no provisional-liquidation filter applies,
			// HISTORIA rows with TLId '@' are excluded. The clause is added with AND or WHERE
			// depending on whether a WHERE already exists.
			if ( ( StringUtil.StrCmp(AV150TFrom[3], "S") == 0 ) && ! AV171HayFiltroTipoLiqProvi )
			{
				if ( StringUtil.Len( StringUtil.RTrim( AV162where)) > 0 )
				{
					AV144sql += " AND HISTORIA.TLId <> '@'";
				}
				else
				{
					AV144sql += " WHERE HISTORIA.TLId <> '@'";
				}
			}
			// pconvfuncsaccesstosql rewrites the statement text in place. A non-empty message
			// means the conversion failed: that message is passed to S171 and the run is cancelled
			// before anything executes.
			new pconvfuncsaccesstosql(context ).execute( ref  AV144sql, out  AV16retMsg) ;
			if ( StringUtil.Len( StringUtil.RTrim( AV16retMsg)) > 0 )
			{
				AV144sql = AV16retMsg;
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				AV42cancela = "S";
				cleanup();
				return  ;
			}
			S171 ();
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			cmdBuffer=" " + AV144sql;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt();
			RGZ.Drop();
			// The extraction is committed immediately. The later steps work on the temporary table
			// and commit after their own changes.
			context.CommitDataStores("pwelteto",pr_default);
			AV169contador = 0;
			#region *SELECT*
			/* Using cursor P008U10 */
			pr_default.execute(8);
			cV169contador = P008U10_AV169contador[0];
			pr_default.close(8);
			// The row count from cursor 8 is added to a zero start and passed to S171 as a text
			// line.
			AV169contador += cV169contador;
			#endregion
			AV144sql = "Cantidad de registros " + StringUtil.Trim( StringUtil.Str( (decimal)(AV169contador), 10, 0));
			S171 ();
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			// pmodtipocolumna receives the temporary table with the column vectors and their
			// count. pborrafuncionarios receives the table name and the permissions string, both
			// by reference.
			new pmodtipocolumna(context ).execute(  AV124NombreTabla,  AV161VecCamId,  AV160VecCamDes,  AV104ind) ;
			new pborrafuncionarios(context ).execute( ref  AV124NombreTabla, ref  AV134Permisos) ;
			AV144sql = "** Paso 2: Efectua calculos y filtra por calculados";
			S171 ();
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			// After pcargadiaslicencia fills the leave columns, the six helper columns added by
			// the first leave field are dropped one statement at a time. Each drop is passed to
			// S171 before it executes.
			if ( StringUtil.StrCmp(AV92hayLicenci, "S") == 0 )
			{
				AV144sql = "** Calculos para licencia";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				AV144sql = "call(PCargaDiasLicencia)";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				new pcargadiaslicencia(context ).execute(  AV124NombreTabla,  AV67FecEmision,  AV160VecCamDes,  AV104ind,  AV119log) ;
				AV144sql = "alter table #GenInf01 drop column DiLId";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "alter table #GenInf01 drop column FunDiasTrabajoAnual";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "alter table #GenInf01 drop column FunHrsDiarias";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "alter table #GenInf01 drop column FunFecRecono";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "alter table #GenInf01 drop column FunFecBaja";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "alter table #GenInf01 drop column FunMenjor";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			if ( StringUtil.StrCmp(AV82HayACH, "S") == 0 )
			{
				AV144sql = "** Calculos acumuladores historicos";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				AV144sql = "call(PCargaACH)";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				// pcargaach receives the ACH date, quotation and aguinaldo bounds read from the
				// XML. The three ACH helper columns are then dropped in one batch of three ALTER
				// statements, and the result is committed.
				new pcargaach(context ).execute(  AV124NombreTabla,  AV68FechaACH,  AV55CotiACH,  AV117IniAguiACH,  AV73FinAguiACH,  AV160VecCamDes,  AV104ind,  AV119log) ;
				AV144sql = "alter table " + AV124NombreTabla + " drop column ACHFunAL";
				AV144sql = AV144sql + " alter table " + AV124NombreTabla + " drop column ACHFunFecReco";
				AV144sql = AV144sql + " alter table " + AV124NombreTabla + " drop column ACHAumId";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				context.CommitDataStores("pwelteto",pr_default);
			}
			// A CHAR(80) descHL column is added and filled by one UPDATE per code of the id 533
			// column. Codes with no matching UPDATE leave descHL NULL, while an empty code gets
			// its own text.
			if ( AV46CargarDescripcionesHL == 1 )
			{
				AV144sql = "ALTER TABLE #GenInf01 ADD descHL CHAR(80)";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='No se informa' where [" + StringUtil.Trim( AV32CamConcHL) + "]=''";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='1-Monto imponible mensual' where [" + StringUtil.Trim( AV32CamConcHL) + "]='1'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='1-Monto imponible mensual (ficto patronal)' where [" + StringUtil.Trim( AV32CamConcHL) + "]='F'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='1-Monto imponible mensual (patrón con remuneración)' where [" + StringUtil.Trim( AV32CamConcHL) + "]='R'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='1-Monto imponible mensual (viáticos)' where [" + StringUtil.Trim( AV32CamConcHL) + "]='V'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='11-Rectificación suma monto imponible mensual' where [" + StringUtil.Trim( AV32CamConcHL) + "]='A'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='11-Rectificación suma monto imponible mensual(Ficto patronal)' where [" + StringUtil.Trim( AV32CamConcHL) + "]='AF'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='21-Rectificación resta monto imponible mensual' where [" + StringUtil.Trim( AV32CamConcHL) + "]='B'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='21-Rectificación resta monto imponible mensual(Ficto patronal)' where [" + StringUtil.Trim( AV32CamConcHL) + "]='BF'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='2-Aguinaldo' where [" + StringUtil.Trim( AV32CamConcHL) + "]='2'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='12-Rectificación suma aguinaldo' where [" + StringUtil.Trim( AV32CamConcHL) + "]='C'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='22-Rectificación resta aguinaldo' where [" + StringUtil.Trim( AV32CamConcHL) + "]='D'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='3-Otros hechos generadores' where [" + StringUtil.Trim( AV32CamConcHL) + "]='3'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='3-Otros hechos generadores(Ficto patronal)' where [" + StringUtil.Trim( AV32CamConcHL) + "]='3F'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='5-Materia gravada adicional IRPF' where [" + StringUtil.Trim( AV32CamConcHL) + "]='5'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='15-Rectificación suma materia gravada adicional IRPF' where [" + StringUtil.Trim( AV32CamConcHL) + "]='G'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='25-Rectificación resta materia gravada adicional IRPF' where [" + StringUtil.Trim( AV32CamConcHL) + "]='H'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='6-Retroactividad materia gravada. adicional IRPF' where [" + StringUtil.Trim( AV32CamConcHL) + "]='6'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='7-Partidas con aporte patronal jubilatorio' where [" + StringUtil.Trim( AV32CamConcHL) + "]='7'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='7-Partidas con ap. patr. jub.(ficto < real)' where [" + StringUtil.Trim( AV32CamConcHL) + "]='M'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='7-Partidas con ap. patr. jub.(ficto > real)' where [" + StringUtil.Trim( AV32CamConcHL) + "]='N'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='17-Rectificación suma partidaap. patr. jub.' where [" + StringUtil.Trim( AV32CamConcHL) + "]='P'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='27-Rectificación resta partida ap. patr. jub.' where [" + StringUtil.Trim( AV32CamConcHL) + "]='Q'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='8-Partidas exclusivas CESS' where [" + StringUtil.Trim( AV32CamConcHL) + "]='8'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='18-Rectificación suma partidas exclusivas CESS' where [" + StringUtil.Trim( AV32CamConcHL) + "]='J'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='28-Rectificación resta partidas exclusivas CESS' where [" + StringUtil.Trim( AV32CamConcHL) + "]='K'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='9-Comp laudo partidas con aporte patronal jub' where [" + StringUtil.Trim( AV32CamConcHL) + "]='9'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='41-Salario vacacional' where [" + StringUtil.Trim( AV32CamConcHL) + "]='S'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='141-Rectificación suma salario vacacional' where [" + StringUtil.Trim( AV32CamConcHL) + "]='W'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='241-Rectificación resta salario vacacional' where [" + StringUtil.Trim( AV32CamConcHL) + "]='X'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='42-Retroactividad aguinaldo' where [" + StringUtil.Trim( AV32CamConcHL) + "]='E'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='142-Suma retroactividad aguinaldo' where [" + StringUtil.Trim( AV32CamConcHL) + "]='L'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='242-Resta retroactividad aguinaldo' where [" + StringUtil.Trim( AV32CamConcHL) + "]='U'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='43-Retroactividad salario vacacional' where [" + StringUtil.Trim( AV32CamConcHL) + "]='T'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='143-Suma retroactividad salario vacacional' where [" + StringUtil.Trim( AV32CamConcHL) + "]='Y'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "update #GenInf01 set deschl='243-Resta retroactividad salario vacacional' where [" + StringUtil.Trim( AV32CamConcHL) + "]='Z'";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				// The code column is dropped before renaming so that descHL can take over its
				// name.
				AV144sql = "ALTER TABLE #GenInf01 DROP COLUMN [" + StringUtil.Trim( AV32CamConcHL) + "]";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "Renombra en \"#GenInf01\" campo \"deschl\" a \"[" + StringUtil.Trim( AV32CamConcHL) + "]\"";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				// sp_rename runs inside TEMPDB because #-prefixed tables live there. The batch
				// then switches back with USE AV27base so later statements run against the
				// application database.
				AV144sql = "USE TEMPDB" + StringUtil.NewLine( );
				AV144sql = AV144sql + "EXEC sp_rename '#GenInf01.[deschl]', '" + StringUtil.Trim( AV32CamConcHL) + "', 'COLUMN'" + StringUtil.NewLine( );
				AV144sql = AV144sql + "USE " + StringUtil.Trim( AV27base);
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				context.CommitDataStores("pwelteto",pr_default);
			}
			if ( AV89HayDscCausal )
			{
				// The CASE maps listed FunCauBaja codes to texts and writes '' for any other code.
				// FunCauBaja is dropped afterwards, leaving only the description column under the
				// field's alias.
				AV144sql = "update #GenInf01 set [" + StringUtil.Trim( AV34CamDesCauBaja) + "]= Case FunCauBaja When 1 then 'Voluntario' When 2 then 'Despido' When 3 then 'Fallecimiento' When 4 then 'Término de Contrato' When 5 then 'Jubilación' When 8 then 'Cambio de titular, fusión o escisión de empresas o rotación de personal entre empresas según acuerdo registrado ante el MTSS' When 10 then 'Término de mandato' When 11 then 'Cese por motivos reglamentarios (docentes)' When 12 then 'Cese por edad' When 13 then 'Cese por mala conducta' When 22 then 'Cesante, inicia cobro subsidio por incapacidad física total o parcial' When 23 then 'Cesante, inicia cobro incentivo' When 32 then 'Cese de incentivo' When 33 then 'Cese de comisión' When 50 then 'Otros motivos (solo para Tipo de Aportación 2 - Civil)' else '' end";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "alter table #GenInf01 drop column FunCauBaja";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
			}
			// The BSE step runs pcargabse on the table and then drops FunBSE, which was added only
			// to feed it.
			if ( StringUtil.StrCmp(AV94HayTasaBSE, "S") == 0 )
			{
				AV144sql = "** Calcula tasa aporte BSE";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				AV144sql = "call(pCargaBSE)";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				new pcargabse(context ).execute(  AV124NombreTabla) ;
				AV144sql = "alter table " + AV124NombreTabla + " drop column FunBSE";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				context.CommitDataStores("pwelteto",pr_default);
			}
			// The BPS step passes the column names by reference to pcargabps and then drops
			// FunApoBPS. The extraction included FunApoBPS only once, even when several of ids
			// 623, 644, 645 and 646 were present.
			if ( StringUtil.StrCmp(AV93HayTasaBPS, "S") == 0 )
			{
				AV144sql = "** Calcula tasa aporte patronal BPS";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				AV144sql = "Call(PCargaBPS)";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				new pcargabps(context ).execute(  AV124NombreTabla, ref  AV160VecCamDes,  AV104ind) ;
				AV144sql = "alter table " + AV124NombreTabla + " drop column FunApoBPS";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				context.CommitDataStores("pwelteto",pr_default);
			}
			if ( ( StringUtil.StrCmp(AV95HayTopeBPS, "S") == 0 ) || ( StringUtil.StrCmp(AV96HayTopeBPSAgui, "S") == 0 ) )
			{
				AV144sql = "** Calcula acumulados mensuales de imponible BPS";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				// #GenInfTmp05 holds per-employee monthly totals of HMovImpGra, split into non-'A'
				// and 'A' ConClase. It skips zero amounts and liquidation types whose TLAdelanto
				// is 'S'.
				AV144sql = "select year(HPLFCH) as anio, month(HPLFCH) as mes, FunId, sum(case when (conclase <> 'A') then HMovImpGra else 0 end) as topeBpsAcum, sum(case when (conclase = 'A') then HMovImpGra else 0 end) as topeBpsAcumAgui";
				AV144sql += " into #GenInfTmp05 ";
				AV144sql += " from (Historia left join Concept on Historia.HConId = Concept.ConId) left join TipLiqui on Historia.TLId = TipLiqui.TLId";
				AV144sql += " where HMovImpGra <> 0";
				AV144sql += " and TipLiqui.TLAdelanto <> 'S'";
				if ( StringUtil.Len( StringUtil.RTrim( AV111InfCondTopeBPSAcum)) > 0 )
				{
					// The optional extra condition is uppercased and its "FUNCIONA." prefixes are
					// replaced by "HISTORIA." so it can be applied to this grouped query.
					AV111InfCondTopeBPSAcum = StringUtil.StringReplace( StringUtil.Upper( AV111InfCondTopeBPSAcum), "FUNCIONA.", "HISTORIA.");
					AV144sql = AV144sql + " and " + AV111InfCondTopeBPSAcum;
				}
				AV144sql += " group by year(HPLFCH), month(HPLFCH), funid";
				AV144sql += " order by year(HPLFCH), month(HPLFCH), funid";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				context.CommitDataStores("pwelteto",pr_default);
				if ( StringUtil.StrCmp(AV95HayTopeBPS, "S") == 0 )
				{
					// When the month's accumulated total exceeds the cap, the column is scaled by
					// cap divided by total. For example, total 150000, cap 100000 and a row value
					// of 30000 gives 30000*100000/150000 = 20000. Flag 'S' uses TopeMontepio and
					// 'J' uses TopeMontepioAFAP.
					AV144sql = "UPDATE " + StringUtil.Trim( AV124NombreTabla) + " SET [" + StringUtil.Trim( AV36CamDesTopeBPS) + "] = [" + StringUtil.Trim( AV36CamDesTopeBPS) + "] * #GenInf01.TopeMontepio / #GenInfTmp05.TopeBpsAcum FROM #GenInfTmp05 WHERE #GenInfTmp05.FunId = " + StringUtil.Trim( AV124NombreTabla) + ".FunId and #GenInfTmp05.mes = month(" + StringUtil.Trim( AV124NombreTabla) + ".HPLFch) and #GenInfTmp05.anio = year(" + StringUtil.Trim( AV124NombreTabla) + ".HPLFch) AND #GenInf01.TopeBpsFunTopeMon = 'S' and #GenInfTmp05.TopeBpsAcum > #GenInf01.TopeMontepio";
					S171 ();
					if ( returnInSub )
					{
						cleanup();
						return  ;
					}
					cmdBuffer=" " + AV144sql;
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
					context.CommitDataStores("pwelteto",pr_default);
					AV144sql = "UPDATE " + StringUtil.Trim( AV124NombreTabla) + " SET [" + StringUtil.Trim( AV36CamDesTopeBPS) + "] = [" + StringUtil.Trim( AV36CamDesTopeBPS) + "] * #GenInf01.TopeMontepioAFAP / #GenInfTmp05.TopeBpsAcum FROM #GenInfTmp05 WHERE #GenInfTmp05.FunId = " + StringUtil.Trim( AV124NombreTabla) + ".FunId and #GenInfTmp05.mes = month(" + StringUtil.Trim( AV124NombreTabla) + ".HPLFch) and #GenInfTmp05.anio = year(" + StringUtil.Trim( AV124NombreTabla) + ".HPLFch) AND #GenInf01.TopeBpsFunTopeMon = 'J' and #GenInfTmp05.TopeBpsAcum > #GenInf01.TopeMontepioAFAP";
					S171 ();
					if ( returnInSub )
					{
						cleanup();
						return  ;
					}
					cmdBuffer=" " + AV144sql;
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
					context.CommitDataStores("pwelteto",pr_default);
				}
				if ( StringUtil.StrCmp(AV96HayTopeBPSAgui, "S") == 0 )
				{
					// The aguinaldo variant compares against half the cap. For example, total
					// 80000, cap 100000 and a row value of 40000 exceeds 50000, so it becomes
					// 40000*100000/2/80000 = 25000.
					AV144sql = "UPDATE " + StringUtil.Trim( AV124NombreTabla) + " SET [" + StringUtil.Trim( AV37CamDesTopeBPSAgui) + "] = [" + StringUtil.Trim( AV37CamDesTopeBPSAgui) + "] * #GenInf01.TopeMontepio /2 / #GenInfTmp05.TopeBpsAcumAgui FROM #GenInfTmp05 WHERE #GenInfTmp05.FunId = " + StringUtil.Trim( AV124NombreTabla) + ".FunId and #GenInfTmp05.mes = month(" + StringUtil.Trim( AV124NombreTabla) + ".HPLFch) and #GenInfTmp05.anio = year(" + StringUtil.Trim( AV124NombreTabla) + ".HPLFch) AND #GenInf01.TopeBpsFunTopeMon = 'S' and #GenInfTmp05.TopeBpsAcumAgui > #GenInf01.TopeMontepio / 2";
					S171 ();
					if ( returnInSub )
					{
						cleanup();
						return  ;
					}
					cmdBuffer=" " + AV144sql;
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
					context.CommitDataStores("pwelteto",pr_default);
					AV144sql = "UPDATE " + StringUtil.Trim( AV124NombreTabla) + " SET [" + StringUtil.Trim( AV37CamDesTopeBPSAgui) + "] = [" + StringUtil.Trim( AV37CamDesTopeBPSAgui) + "] * #GenInf01.TopeMontepioAFAP /2 / #GenInfTmp05.TopeBpsAcumAgui FROM #GenInfTmp05 WHERE #GenInfTmp05.FunId = " + StringUtil.Trim( AV124NombreTabla) + ".FunId and #GenInfTmp05.mes = month(" + StringUtil.Trim( AV124NombreTabla) + ".HPLFch) and #GenInfTmp05.anio = year(" + StringUtil.Trim( AV124NombreTabla) + ".HPLFch) AND #GenInf01.TopeBpsFunTopeMon = 'J' and #GenInfTmp05.TopeBpsAcumAgui > #GenInf01.TopeMontepioAFAP / 2";
					S171 ();
					if ( returnInSub )
					{
						cleanup();
						return  ;
					}
					cmdBuffer=" " + AV144sql;
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
					context.CommitDataStores("pwelteto",pr_default);
				}
				// The four helper columns that existed only for the cap updates are dropped.
				// #GenInfTmp05 is then dropped through pdroptable.
				AV144sql = "alter table " + StringUtil.Trim( AV124NombreTabla) + " drop column TopeBPSFunTopeMon";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				context.CommitDataStores("pwelteto",pr_default);
				AV144sql = "alter table " + StringUtil.Trim( AV124NombreTabla) + " drop column TopeMontepio";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "alter table " + StringUtil.Trim( AV124NombreTabla) + " drop column TopeMontepioAFAP";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "alter table " + StringUtil.Trim( AV124NombreTabla) + " drop column HPLFch";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				AV144sql = "Drop Table #GenInfTmp05";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				new pdroptable(context ).execute(  "#GenInfTmp05") ;
			}
			if ( StringUtil.StrCmp(AV64esCalculado, "S") == 0 )
			{
				AV144sql = "** Calculos entre columnas de funcionarios";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				AV144sql = "call(pEfectuaCalculos)";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				GXt_dtime8 = AV99horaant;
				// pefectuacalculos works on the table with the XML settings object passed by
				// reference, the log path and the start time. AV99horaant goes in and out through
				// a scratch variable. Any returned message cancels the run.
				new pefectuacalculos(context ).execute( ref  AV137SDTWelteTos,  AV124NombreTabla,  AV119log,  AV100horaini, ref  GXt_dtime8, out  AV16retMsg) ;
				AV99horaant = GXt_dtime8;
				if ( StringUtil.Len( StringUtil.RTrim( AV16retMsg)) > 0 )
				{
					AV42cancela = "S";
					cleanup();
					return  ;
				}
			}
			// FunId is dropped only after every step that joins on it has run.
			AV144sql = "alter table " + StringUtil.Trim( AV124NombreTabla) + " drop column FunId";
			S171 ();
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			cmdBuffer=" " + AV144sql;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt();
			RGZ.Drop();
			// Rows failing the calculated-field condition are deleted only when leave, ACH or
			// calculated columns exist and that condition is non-empty. Rows whose condition
			// evaluates to NULL are kept, because NOT NULL is not true.
			if ( ( StringUtil.StrCmp(AV92hayLicenci, "S") == 0 ) || ( StringUtil.StrCmp(AV82HayACH, "S") == 0 ) || ( StringUtil.StrCmp(AV64esCalculado, "S") == 0 ) )
			{
				if ( StringUtil.StrCmp(AV167whereCalculados, "") != 0 )
				{
					AV144sql = "delete from " + StringUtil.Trim( AV124NombreTabla) + " where not " + AV167whereCalculados;
					S171 ();
					if ( returnInSub )
					{
						cleanup();
						return  ;
					}
					cmdBuffer=" " + AV144sql + " ";
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
			}
			AV144sql = "** Paso 3: Resume";
			S171 ();
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			if ( StringUtil.StrCmp(AV113InfDetRes, "R") == 0 )
			{
				// #GenInf02 is built from the grouped select list with its own IDENTITY Id, plus
				// optional GROUP BY, HAVING and ORDER BY.
				AV144sql = "select " + AV141selectg + ",IDENTITY(bigint,1,1) AS Id into #GenInf02 from " + StringUtil.Trim( AV124NombreTabla);
				if ( StringUtil.Len( StringUtil.RTrim( AV77group)) > 0 )
				{
					AV144sql = AV144sql + " group by " + AV77group;
				}
				if ( StringUtil.Len( StringUtil.RTrim( AV81having)) > 0 )
				{
					AV144sql = AV144sql + " having " + AV81having;
				}
				if ( StringUtil.Len( StringUtil.RTrim( AV130orderg)) > 0 )
				{
					AV144sql = AV144sql + " order by " + AV130orderg;
				}
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				context.CommitDataStores("pwelteto",pr_default);
				#region *SELECT*
				/* Using cursor P008U11 */
				pr_default.execute(9, new Object[] {AV137SDTWelteTos.gxTpr_Infid});
				while ( (pr_default.getStatus(9) != 101) )
				{
					A709InfId = P008U11_A709InfId[0];
					A112CamSumar = P008U11_A112CamSumar[0];
					n112CamSumar = P008U11_n112CamSumar[0];
					A717InfCorCamp = P008U11_A717InfCorCamp[0];
					A106CamId = P008U11_A106CamId[0];
					n106CamId = P008U11_n106CamId[0];
					A107CamDes = P008U11_A107CamDes[0];
					n107CamDes = P008U11_n107CamDes[0];
					A112CamSumar = P008U11_A112CamSumar[0];
					n112CamSumar = P008U11_n112CamSumar[0];
					A107CamDes = P008U11_A107CamDes[0];
					n107CamDes = P008U11_n107CamDes[0];
					// Calculated ids use the title as their column name, matching the alias chosen
					// in the main pass. Any other field uses its trimmed description.
					if ( ( ( A106CamId >= 600 ) && ( A106CamId <= 619 ) ) || ( ( A106CamId >= 701 ) && ( A106CamId <= 799 ) ) )
					{
						new leeinforme4(context ).execute( AV137SDTWelteTos.gxTpr_Infid, A106CamId, out  AV15InfContenido, out  AV108InfCalTitulo, out  AV12InfCalFormula, out  AV9InfCalF1, out  AV10InfCalF2, out  AV11InfCalF3, out  AV107InfCalDesde, out  AV13InfCalHasta, out  AV14InfCalMesDia) ;
						AV33CamDes = AV108InfCalTitulo;
					}
					else
					{
						AV33CamDes = StringUtil.Trim( A107CamDes);
					}
					AV144sql = "Renombra en \"#GenInf02\" campo \"X" + AV33CamDes + "\" a \"" + AV33CamDes + "\"";
					S171 ();
					if ( returnInSub )
					{
						pr_default.close(9);
						cleanup();
						return  ;
					}
					// Each rename removes the X prefix from a column of #GenInf02 with sp_rename
					// inside TEMPDB, followed by USE AV27base. Each rename is committed.
					AV144sql = "USE TEMPDB" + StringUtil.NewLine( );
					AV144sql = AV144sql + "EXEC sp_rename '#GenInf02.[X" + StringUtil.Trim( AV33CamDes) + "]', '" + StringUtil.Trim( AV33CamDes) + "', 'COLUMN'";
					AV144sql = AV144sql + "USE " + StringUtil.Trim( AV27base);
					cmdBuffer=" " + AV144sql;
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
					context.CommitDataStores("pwelteto",pr_default);
					pr_default.readNext(9);
				}
				pr_default.close(9);
				#endregion
				#region *SELECT*
				/* Using cursor P008U12 */
				pr_default.execute(10, new Object[] {AV137SDTWelteTos.gxTpr_Infid});
				while ( (pr_default.getStatus(10) != 101) )
				{
					A709InfId = P008U12_A709InfId[0];
					A112CamSumar = P008U12_A112CamSumar[0];
					n112CamSumar = P008U12_n112CamSumar[0];
					A720InfCorClas = P008U12_A720InfCorClas[0];
					A106CamId = P008U12_A106CamId[0];
					n106CamId = P008U12_n106CamId[0];
					A107CamDes = P008U12_A107CamDes[0];
					n107CamDes = P008U12_n107CamDes[0];
					A112CamSumar = P008U12_A112CamSumar[0];
					n112CamSumar = P008U12_n112CamSumar[0];
					A107CamDes = P008U12_A107CamDes[0];
					n107CamDes = P008U12_n107CamDes[0];
					AV65esta = "N";
					AV39CamId = A106CamId;
					#region *SELECT*
					/* Using cursor P008U13 */
					pr_default.execute(11, new Object[] {A709InfId, AV39CamId});
					while ( (pr_default.getStatus(11) != 101) )
					{
						A106CamId = P008U13_A106CamId[0];
						n106CamId = P008U13_n106CamId[0];
						A717InfCorCamp = P008U13_A717InfCorCamp[0];
						AV65esta = "S";
						if (true) break;
					}
					pr_default.close(11);
					#endregion
					// Only rows of cursor 10 whose CamId is not among the data fields are renamed
					// here.
					if ( StringUtil.StrCmp(AV65esta, "N") == 0 )
					{
						if ( ( ( A106CamId >= 600 ) && ( A106CamId <= 619 ) ) || ( ( A106CamId >= 701 ) && ( A106CamId <= 799 ) ) )
						{
							new leeinforme4(context ).execute( AV137SDTWelteTos.gxTpr_Infid, A106CamId, out  AV15InfContenido, out  AV108InfCalTitulo, out  AV12InfCalFormula, out  AV9InfCalF1, out  AV10InfCalF2, out  AV11InfCalF3, out  AV107InfCalDesde, out  AV13InfCalHasta, out  AV14InfCalMesDia) ;
							AV33CamDes = AV108InfCalTitulo;
						}
						else
						{
							AV33CamDes = A107CamDes;
						}
						AV144sql = "Renombra en \"#GenInf02\" campo \"X" + AV33CamDes + "\" a \"" + AV33CamDes + "\"";
						S171 ();
						if ( returnInSub )
						{
							pr_default.close(10);
							cleanup();
							return  ;
						}
						AV144sql = "USE TEMPDB" + StringUtil.NewLine( );
						AV144sql = AV144sql + "EXEC sp_rename '#GenInf02.[X" + StringUtil.Trim( AV33CamDes) + "]', '" + StringUtil.Trim( AV33CamDes) + "', 'COLUMN'";
						AV144sql = AV144sql + "USE " + StringUtil.Trim( AV27base);
						cmdBuffer=" " + AV144sql;
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
						context.CommitDataStores("pwelteto",pr_default);
					}
					pr_default.readNext(10);
				}
				pr_default.close(10);
				#endregion
				#region *SELECT*
				/* Using cursor P008U14 */
				pr_default.execute(12, new Object[] {AV137SDTWelteTos.gxTpr_Infid});
				while ( (pr_default.getStatus(12) != 101) )
				{
					A709InfId = P008U14_A709InfId[0];
					A724InfCondici = P008U14_A724InfCondici[0];
					n724InfCondici = P008U14_n724InfCondici[0];
					A112CamSumar = P008U14_A112CamSumar[0];
					n112CamSumar = P008U14_n112CamSumar[0];
					A722InfCorFilt = P008U14_A722InfCorFilt[0];
					A106CamId = P008U14_A106CamId[0];
					n106CamId = P008U14_n106CamId[0];
					A107CamDes = P008U14_A107CamDes[0];
					n107CamDes = P008U14_n107CamDes[0];
					A112CamSumar = P008U14_A112CamSumar[0];
					n112CamSumar = P008U14_n112CamSumar[0];
					A107CamDes = P008U14_A107CamDes[0];
					n107CamDes = P008U14_n107CamDes[0];
					AV65esta = "N";
					AV39CamId = A106CamId;
					#region *SELECT*
					/* Using cursor P008U15 */
					pr_default.execute(13, new Object[] {A709InfId, AV39CamId});
					while ( (pr_default.getStatus(13) != 101) )
					{
						A106CamId = P008U15_A106CamId[0];
						n106CamId = P008U15_n106CamId[0];
						A717InfCorCamp = P008U15_A717InfCorCamp[0];
						AV65esta = "S";
						if (true) break;
					}
					pr_default.close(13);
					#endregion
					// A filter row is renamed only when its CamId is neither a data field (cursor
					// 13) nor a classification field (cursor 14). Fields already handled by the
					// earlier loops are therefore skipped.
					if ( StringUtil.StrCmp(AV65esta, "N") == 0 )
					{
						#region *SELECT*
						/* Using cursor P008U16 */
						pr_default.execute(14, new Object[] {A709InfId, AV39CamId});
						while ( (pr_default.getStatus(14) != 101) )
						{
							A106CamId = P008U16_A106CamId[0];
							n106CamId = P008U16_n106CamId[0];
							A720InfCorClas = P008U16_A720InfCorClas[0];
							AV65esta = "S";
							if (true) break;
						}
						pr_default.close(14);
						#endregion
					}
					if ( StringUtil.StrCmp(AV65esta, "N") == 0 )
					{
						if ( ( ( A106CamId >= 600 ) && ( A106CamId <= 619 ) ) || ( ( A106CamId >= 701 ) && ( A106CamId <= 799 ) ) )
						{
							new leeinforme4(context ).execute( AV137SDTWelteTos.gxTpr_Infid, A106CamId, out  AV15InfContenido, out  AV108InfCalTitulo, out  AV12InfCalFormula, out  AV9InfCalF1, out  AV10InfCalF2, out  AV11InfCalF3, out  AV107InfCalDesde, out  AV13InfCalHasta, out  AV14InfCalMesDia) ;
							AV33CamDes = AV108InfCalTitulo;
						}
						else
						{
							AV33CamDes = StringUtil.Trim( A107CamDes);
						}
						AV144sql = "Renombra en \"#GenInf02\" campo \"X" + AV33CamDes + "\" a \"" + AV33CamDes + "\"";
						S171 ();
						if ( returnInSub )
						{
							pr_default.close(12);
							cleanup();
							return  ;
						}
						AV144sql = "USE TEMPDB" + StringUtil.NewLine( );
						AV144sql = AV144sql + "EXEC sp_rename '#GenInf02.[X" + StringUtil.Trim( AV33CamDes) + "]', '" + StringUtil.Trim( AV33CamDes) + "', 'COLUMN'";
						AV144sql = AV144sql + "USE " + StringUtil.Trim( AV27base);
						cmdBuffer=" " + AV144sql;
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
						context.CommitDataStores("pwelteto",pr_default);
					}
					pr_default.readNext(12);
				}
				pr_default.close(12);
				#endregion
				AV144sql = "DROP TABLE " + StringUtil.Trim( AV124NombreTabla);
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				// #GenInf01 is dropped and AV124NombreTabla switches to #GenInf02, so every later
				// step uses the summary table.
				new pdroptable(context ).execute(  AV124NombreTabla) ;
				AV124NombreTabla = "#GenInf02";
			}
			AV144sql = "** Paso 4: calcula totales";
			S171 ();
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			if ( AV45cantSubtot > 0 )
			{
				S191 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
			}
			AV144sql = "** Paso 5: Clasificacion final";
			S171 ();
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			// The sort is built when subtotals exist or when AV88HayClasCalculo is "S". With
			// subtotals it starts with SUBSTRING([*],AV45cantSubtot,1). Each classification field
			// adds its alias, and a subtotal field also adds the next lower position. For example,
			// with AV45cantSubtot 3 and fields A(S), B, C(S):
			// "SUBSTRING([*],3,1),[A],SUBSTRING([*],2,1),[B],[C],SUBSTRING([*],1,1)".
			if ( ( AV45cantSubtot > 0 ) || ( StringUtil.StrCmp(AV88HayClasCalculo, "S") == 0 ) )
			{
				AV129order = "";
				if ( AV45cantSubtot > 0 )
				{
					AV129order = "SUBSTRING([*]," + StringUtil.Trim( StringUtil.Str( (decimal)(AV45cantSubtot), 10, 0)) + ",1)";
				}
				AV101i = AV45cantSubtot;
				#region *SELECT*
				/* Using cursor P008U17 */
				pr_default.execute(15, new Object[] {AV137SDTWelteTos.gxTpr_Infid});
				while ( (pr_default.getStatus(15) != 101) )
				{
					A709InfId = P008U17_A709InfId[0];
					A720InfCorClas = P008U17_A720InfCorClas[0];
					A106CamId = P008U17_A106CamId[0];
					n106CamId = P008U17_n106CamId[0];
					A107CamDes = P008U17_A107CamDes[0];
					n107CamDes = P008U17_n107CamDes[0];
					A721InfSubtot = P008U17_A721InfSubtot[0];
					n721InfSubtot = P008U17_n721InfSubtot[0];
					A107CamDes = P008U17_A107CamDes[0];
					n107CamDes = P008U17_n107CamDes[0];
					if ( StringUtil.Len( StringUtil.RTrim( AV129order)) > 0 )
					{
						AV129order += ",";
					}
					if ( ( ( A106CamId >= 600 ) && ( A106CamId <= 619 ) ) || ( ( A106CamId >= 701 ) && ( A106CamId <= 799 ) ) )
					{
						new leeinforme4(context ).execute( AV137SDTWelteTos.gxTpr_Infid, A106CamId, out  AV15InfContenido, out  AV108InfCalTitulo, out  AV12InfCalFormula, out  AV9InfCalF1, out  AV10InfCalF2, out  AV11InfCalF3, out  AV107InfCalDesde, out  AV13InfCalHasta, out  AV14InfCalMesDia) ;
						AV33CamDes = AV108InfCalTitulo;
					}
					else
					{
						AV33CamDes = StringUtil.Trim( A107CamDes);
					}
					AV129order = AV129order + "[" + AV33CamDes + "]";
					if ( StringUtil.StrCmp(A721InfSubtot, "S") == 0 )
					{
						AV101i = (int)(AV101i-1);
						AV129order = AV129order + ",SUBSTRING([*]," + StringUtil.Trim( StringUtil.Str( (decimal)(AV101i), 10, 0)) + ",1)";
					}
					pr_default.readNext(15);
				}
				pr_default.close(15);
				#endregion
				if ( AV45cantSubtot > 0 )
				{
					// [*] is right-trimmed before sorting, so trailing blanks do not change the
					// SUBSTRING values used as sort keys.
					AV144sql = "UPDATE " + AV124NombreTabla + " SET [*] = RTRIM([*])";
					S171 ();
					if ( returnInSub )
					{
						cleanup();
						return  ;
					}
					cmdBuffer=" " + AV144sql;
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
					context.CommitDataStores("pwelteto",pr_default);
				}
				// Id is dropped first because SQL Server rejects SELECT INTO with IDENTITY() when
				// the source table already has an identity column.
				AV144sql = "alter table " + AV124NombreTabla + " drop column Id";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				context.CommitDataStores("pwelteto",pr_default);
				// #GenInf03 is created from the current table with the built ORDER BY and a new Id
				// column. The old table is then dropped and the name switched.
				AV144sql = "select *,IDENTITY(bigint,1,1) AS Id into #GenInf03 from " + AV124NombreTabla + " order by " + AV129order;
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				cmdBuffer=" " + AV144sql;
				RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
				RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
				RGZ.ExecuteStmt();
				RGZ.Drop();
				context.CommitDataStores("pwelteto",pr_default);
				AV144sql = "DROP TABLE " + StringUtil.Trim( AV124NombreTabla);
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				new pdroptable(context ).execute(  AV124NombreTabla) ;
				AV124NombreTabla = "#GenInf03";
			}
			AV144sql = "** Paso 6: Renombra acumuladores historicos";
			S171 ();
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			if ( StringUtil.StrCmp(AV82HayACH, "S") == 0 )
			{
				AV144sql = "PRenColACH";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				// prencolach receives the column names by reference, and AV160VecCamDes is passed
				// on as returned.
				new prencolach(context ).execute(  AV124NombreTabla, ref  AV160VecCamDes,  AV104ind) ;
			}
			AV144sql = "** Paso 7: Agrega fechas a campos calculados de liquidacion";
			S171 ();
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			if ( AV85hayCalLiqFF )
			{
				AV144sql = "PRenCalLiqFF";
				S171 ();
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				// prencalliqff receives the report id, both vectors, the table, the log path and
				// the dates. The vectors and the date range are passed by reference, so later
				// steps see the values it returns.
				new prencalliqff(context ).execute(  AV137SDTWelteTos.gxTpr_Infid, ref  AV161VecCamId, ref  AV160VecCamDes,  AV124NombreTabla,  AV119log,  AV67FecEmision, ref  AV69FechaDesde, ref  AV70FechaHasta) ;
			}
			AV144sql = "** Paso 8: Elimina campos de clasificacion y filtro no incluidos como datos";
			S171 ();
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			// For each row of cursor 16 whose CamId is not among the data fields, the column named
			// by the trimmed CamDes is dropped. This runs only when a summary, subtotal or
			// calculated classification step was used.
			if ( ( StringUtil.StrCmp(AV113InfDetRes, "R") == 0 ) || ( AV45cantSubtot > 0 ) || ( StringUtil.StrCmp(AV88HayClasCalculo, "S") == 0 ) )
			{
				#region *SELECT*
				/* Using cursor P008U18 */
				pr_default.execute(16, new Object[] {AV137SDTWelteTos.gxTpr_Infid});
				while ( (pr_default.getStatus(16) != 101) )
				{
					A709InfId = P008U18_A709InfId[0];
					A720InfCorClas = P008U18_A720InfCorClas[0];
					A106CamId = P008U18_A106CamId[0];
					n106CamId = P008U18_n106CamId[0];
					A107CamDes = P008U18_A107CamDes[0];
					n107CamDes = P008U18_n107CamDes[0];
					A107CamDes = P008U18_A107CamDes[0];
					n107CamDes = P008U18_n107CamDes[0];
					AV65esta = "N";
					AV39CamId = A106CamId;
					AV33CamDes = A107CamDes;
					#region *SELECT*
					/* Using cursor P008U19 */
					pr_default.execute(17, new Object[] {A709InfId, AV39CamId});
					while ( (pr_default.getStatus(17) != 101) )
					{
						A106CamId = P008U19_A106CamId[0];
						n106CamId = P008U19_n106CamId[0];
						A717InfCorCamp = P008U19_A717InfCorCamp[0];
						AV65esta = "S";
						if (true) break;
					}
					pr_default.close(17);
					#endregion
					if ( StringUtil.StrCmp(AV65esta, "N") == 0 )
					{
						AV144sql = "alter table " + StringUtil.Trim( AV124NombreTabla) + " drop column [" + StringUtil.Trim( AV33CamDes) + "]";
						S171 ();
						if ( returnInSub )
						{
							pr_default.close(16);
							cleanup();
							return  ;
						}
						cmdBuffer=" " + AV144sql;
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					pr_default.readNext(16);
				}
				pr_default.close(16);
				#endregion
			}
			if ( StringUtil.StrCmp(AV113InfDetRes, "R") == 0 )
			{
				#region *SELECT*
				/* Using cursor P008U20 */
				pr_default.execute(18, new Object[] {AV137SDTWelteTos.gxTpr_Infid});
				while ( (pr_default.getStatus(18) != 101) )
				{
					A709InfId = P008U20_A709InfId[0];
					A724InfCondici = P008U20_A724InfCondici[0];
					n724InfCondici = P008U20_n724InfCondici[0];
					A722InfCorFilt = P008U20_A722InfCorFilt[0];
					A106CamId = P008U20_A106CamId[0];
					n106CamId = P008U20_n106CamId[0];
					A112CamSumar = P008U20_A112CamSumar[0];
					n112CamSumar = P008U20_n112CamSumar[0];
					A107CamDes = P008U20_A107CamDes[0];
					n107CamDes = P008U20_n107CamDes[0];
					A112CamSumar = P008U20_A112CamSumar[0];
					n112CamSumar = P008U20_n112CamSumar[0];
					A107CamDes = P008U20_A107CamDes[0];
					n107CamDes = P008U20_n107CamDes[0];
					AV65esta = "N";
					AV39CamId = A106CamId;
					#region *SELECT*
					/* Using cursor P008U21 */
					pr_default.execute(19, new Object[] {A709InfId, AV39CamId});
					while ( (pr_default.getStatus(19) != 101) )
					{
						A106CamId = P008U21_A106CamId[0];
						n106CamId = P008U21_n106CamId[0];
						A717InfCorCamp = P008U21_A717InfCorCamp[0];
						AV65esta = "S";
						if (true) break;
					}
					pr_default.close(19);
					#endregion
					if ( StringUtil.StrCmp(AV65esta, "N") == 0 )
					{
						#region *SELECT*
						/* Using cursor P008U22 */
						pr_default.execute(20, new Object[] {A709InfId, AV39CamId});
						while ( (pr_default.getStatus(20) != 101) )
						{
							A106CamId = P008U22_A106CamId[0];
							n106CamId = P008U22_n106CamId[0];
							A720InfCorClas = P008U22_A720InfCorClas[0];
							AV65esta = "S";
							if (true) break;
						}
						pr_default.close(20);
						#endregion
					}
					// In summary mode, a filter field that is neither a data nor a classification
					// field is dropped only when CamSumar is "S".
					if ( ( StringUtil.StrCmp(AV65esta, "N") == 0 ) && ( StringUtil.StrCmp(A112CamSumar, "S") == 0 ) )
					{
						AV144sql = "alter table " + StringUtil.Trim( AV124NombreTabla) + " drop column [" + StringUtil.Trim( A107CamDes) + "]";
						S171 ();
						if ( returnInSub )
						{
							pr_default.close(18);
							cleanup();
							return  ;
						}
						cmdBuffer=" " + AV144sql;
						RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
						RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
						RGZ.ExecuteStmt();
						RGZ.Drop();
					}
					pr_default.readNext(18);
				}
				pr_default.close(18);
				#endregion
			}
			/* Using cursor P008U23 */
			pr_default.execute(21, new Object[] {AV137SDTWelteTos.gxTpr_Infid});
			pr_default.close(21);
			dsDefault.SmartCacheProvider.SetUpdated("Informe") ;
			AV144sql = "** Paso 9: Muestra informe";
			S171 ();
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			AV151TipoInf = 1;
			GXt_char1 = "";
			new idunico(context ).execute( out  GXt_char1) ;
			// The final table is named "tempdb..GI" plus a unique id. Without a # prefix it is not
			// scoped to this session, so it remains after the connection ends. pdroptable is
			// called with this name before the SELECT INTO runs.
			AV137SDTWelteTos.gxTpr_Nombretabla = "tempdb..GI" + GXt_char1;
			AV144sql = "select * into " + AV137SDTWelteTos.gxTpr_Nombretabla + " from " + StringUtil.Trim( AV124NombreTabla);
			S171 ();
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			new pdroptable(context ).execute(  AV137SDTWelteTos.gxTpr_Nombretabla) ;
			cmdBuffer=" " + AV144sql;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt();
			RGZ.Drop();
			context.CommitDataStores("pwelteto",pr_default);
			// The XML object is refreshed with the trimmed filter text and a Campos list rebuilt
			// from the first AV104ind vector entries. That count includes the "*" entry when one
			// was added.
			AV137SDTWelteTos.gxTpr_Filtro = StringUtil.Trim( AV72filtro);
			AV137SDTWelteTos.gxTpr_Campos.Clear();
			AV101i = 1;
			while ( AV101i <= AV104ind )
			{
				AV138SDTWelteTosCamposItem = new SdtSDTWelteTos_CamposItem(context);
				AV138SDTWelteTosCamposItem.gxTpr_Camid = AV161VecCamId[AV101i-1];
				AV138SDTWelteTosCamposItem.gxTpr_Camdes = AV160VecCamDes[AV101i-1];
				AV137SDTWelteTos.gxTpr_Campos.Add(AV138SDTWelteTosCamposItem, 0);
				AV101i = (int)(AV101i+1);
			}
			AV8file.Source = AV18SDTWelteTosPath;
			AV8file.WriteAllText(AV137SDTWelteTos.ToXml(false, true, "", ""), "");
			// Option 1 opens muestrainformegi.aspx. The query string holds the XML path, the log
			// path and true, with a 6-character checksum appended, encrypted with a key taken from
			// the GX_SESSION_ID cookie. The cookie is created first if it is empty. Any other
			// option exports through pexpinformecsv, which sets AV42cancela.
			if ( AV128opcion == 1 )
			{
				if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
				{
					gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
				}
				GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
				GXEncryptionTmp = "muestrainformegi.aspx"+GXUtil.UrlEncode(StringUtil.RTrim(AV18SDTWelteTosPath)) + "," + GXUtil.UrlEncode(StringUtil.RTrim(AV119log)) + "," + GXUtil.UrlEncode(StringUtil.BoolToStr(true));
				CallWebObject(formatLink("muestrainformegi.aspx") + "?" + UriEncrypt64( GXEncryptionTmp+Crypto.CheckSum( GXEncryptionTmp,6), GXKey));
				context.wjLocDisableFrm = 1;
			}
			else
			{
				new pexpinformecsv(context ).execute(  AV18SDTWelteTosPath, out  AV42cancela) ;
			}
			cleanup();
		}
	}
}
