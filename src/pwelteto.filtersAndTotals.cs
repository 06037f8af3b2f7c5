/*
 * Turns a report's stored filter definitions into SQL fragments and a readable filter summary,
 * then appends total and subtotal rows to the report's work table. S161 walks the report's filter
 * rows and takes each field's condition either from the emission filters in AV137SDTWelteTos or
 * from the stored row. It passes the condition to pconvcondicion and appends the returned fragment
 * to the where, having or calculated-where strings, then writes the condition back to the row.
 * S191 builds insert-select statements over the work table AV124NombreTabla, logging each one
 * through S171 before running it. When a subroutine sets returnInSub, its caller closes the cursor
 * it has open and returns at once.
 */
#pragma warning disable CS0109
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Controls;
using GeneXus.Data;
using GeneXus.Data.FilterModel;
using GeneXus.Data.NTier;
using GeneXus.Mime;
using GeneXus.Procedure;
using GeneXus.Search;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
namespace GeneXus.Programs
{
	public partial class pwelteto : GXProcedure
	{
		/// <summary>
		/// The flags reset below start fresh on each call. The accumulated strings and counters
		/// (AV72filtro, AV162where, AV81having, AV167whereCalculados, AV111InfCondTopeBPSAcum,
		/// AV139select, AV141selectg, AV44cantFiltro) are not reset, so they build on whatever they
		/// already hold.
		/// </summary>
		protected void S161( )
		{
			returnInSub = false;
			AV90HayFiltroFecha = 0;
			AV110InfCondiciFechaMarcas = "";
			AV171HayFiltroTipoLiqProvi = false;
			/* Using cursor P008U29 */
			pr_default.execute(27, new Object[] {AV137SDTWelteTos.gxTpr_Infid});
			while ( (pr_default.getStatus(27) != 101) )
			{
				A106CamId = P008U29_A106CamId[0];
				n106CamId = P008U29_n106CamId[0];
				A709InfId = P008U29_A709InfId[0];
				A722InfCorFilt = P008U29_A722InfCorFilt[0];
				A111CamAtribut = P008U29_A111CamAtribut[0];
				n111CamAtribut = P008U29_n111CamAtribut[0];
				A107CamDes = P008U29_A107CamDes[0];
				n107CamDes = P008U29_n107CamDes[0];
				A723InfFijoEmi = P008U29_A723InfFijoEmi[0];
				n723InfFijoEmi = P008U29_n723InfFijoEmi[0];
				A724InfCondici = P008U29_A724InfCondici[0];
				n724InfCondici = P008U29_n724InfCondici[0];
				A725InfNot = P008U29_A725InfNot[0];
				n725InfNot = P008U29_n725InfNot[0];
				A112CamSumar = P008U29_A112CamSumar[0];
				n112CamSumar = P008U29_n112CamSumar[0];
				A113CamTipo = P008U29_A113CamTipo[0];
				n113CamTipo = P008U29_n113CamTipo[0];
				A110CamTabla = P008U29_A110CamTabla[0];
				n110CamTabla = P008U29_n110CamTabla[0];
				// If S141 asks to return, cursor 27 is closed first so the early exit leaves it
				// open nowhere.
				if ( A106CamId == 125 )
				{
					S141();
					if (returnInSub)
					{
						pr_default.close(27);
						returnInSub = true;
						return;
					}
				}
				else if ( A106CamId == 127 )
				{
					// For field 127, when AV98HayVigenciaSS is 0 the "%1" placeholder in the
					// stored column expression becomes AV71FechaNumero as integer text. For
					// example, 123 turns "X%1" into "X123"; otherwise the fixed column CHSegSalud
					// is used.
					if ( AV98HayVigenciaSS == 0 )
					{
						AV31CamAtributo = StringUtil.StringReplace( A111CamAtribut, "%1", StringUtil.Trim( StringUtil.Str( (decimal)(AV71FechaNumero), 10, 0)));
					}
					else
					{
						AV31CamAtributo = "CHSegSalud";
					}
				}
				else
				{
					AV31CamAtributo = A111CamAtribut;
				}
				// Fields 600–619 and 701–799 take their caption from the title returned by
				// leeinforme4; all others use the trimmed stored description. S191 uses the same
				// range test.
				if ( ( A106CamId >= 600 ) && ( A106CamId <= 619 ) || ( A106CamId >= 701 ) && ( A106CamId <= 799 ) )
				{
					new GeneXus.Programs.leeinforme4(context ).execute(  AV137SDTWelteTos.gxTpr_Infid,  A106CamId, out  AV15InfContenido, out  AV108InfCalTitulo, out  AV12InfCalFormula, out  AV9InfCalF1, out  AV10InfCalF2, out  AV11InfCalF3, out  AV107InfCalDesde, out  AV13InfCalHasta, out  AV14InfCalMesDia) ;
					AV33CamDes = AV108InfCalTitulo;
				}
				else
				{
					AV33CamDes = StringUtil.Trim( A107CamDes);
				}
				// Field 1 with a nonzero Funid ignores both stored and emission filters: the
				// condition becomes Funid as text and the not-flag is cleared.
				if ( ( AV137SDTWelteTos.gxTpr_Funid != 0 ) && ( A106CamId == 1 ) )
				{
					AV109InfCondici = StringUtil.Trim( StringUtil.Str( (decimal)(AV137SDTWelteTos.gxTpr_Funid), 10, 0));
					AV114InfNot = "";
				}
				else
				{
					// Rows marked "E" take the condition of the first emission filter item whose
					// Camid matches. It is also copied into A724InfCondici/A725InfNot so the
					// update on cursor 30 stores it.
					if ( StringUtil.StrCmp(A723InfFijoEmi, "E") == 0 )
					{
						AV202GXV1 = 1;
						while ( AV202GXV1 <= AV137SDTWelteTos.gxTpr_Filtrosemision.Count )
						{
							AV17SDTWelteTosFiltrosItem = ((SdtSDTWelteTos_FiltrosEmisionItem)AV137SDTWelteTos.gxTpr_Filtrosemision.Item(AV202GXV1));
							if ( AV17SDTWelteTosFiltrosItem.gxTpr_Camid == A106CamId )
							{
								AV109InfCondici = AV17SDTWelteTosFiltrosItem.gxTpr_Infcondicion;
								AV114InfNot = AV17SDTWelteTosFiltrosItem.gxTpr_Infnot;
								A724InfCondici = AV109InfCondici;
								n724InfCondici = false;
								A725InfNot = AV114InfNot;
								n725InfNot = false;
								break;
							}
							AV202GXV1 = (int)(AV202GXV1+1);
						}
					}
					else
					{
						AV109InfCondici = A724InfCondici;
						AV114InfNot = A725InfNot;
					}
					// The date condition is read from A724InfCondici, which for "E" rows already
					// holds the emission value copied above.
					if ( ( A106CamId == 500 ) )
					{
						AV90HayFiltroFecha = 1;
						AV110InfCondiciFechaMarcas = A724InfCondici;
					}
					// Field 201 sets the flag only when its condition contains "@" and its
					// not-flag is "C" or empty.
					if ( ( A106CamId == 201 ) && ( StringUtil.Contains( A724InfCondici, "@") ) && ( ( StringUtil.StrCmp(A725InfNot, "C") == 0 ) || ( StringUtil.StrCmp(A725InfNot, "") == 0 ) ) )
					{
						AV171HayFiltroTipoLiqProvi = true;
					}
				}
				// A row is processed when its condition is non-blank, or when its not-flag is "S"
				// even with an empty condition.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV109InfCondici)) || ( StringUtil.StrCmp(AV114InfNot, "S") == 0 ) )
				{
					// AV65esta ends as "S" if the field is among the report's displayed columns
					// (cursor 28) or, failing that, among its grouping fields (cursor 29).
					AV65esta = "N";
					/* Using cursor P008U30 */
					pr_default.execute(28, new Object[] {AV137SDTWelteTos.gxTpr_Infid, n106CamId, A106CamId});
					while ( (pr_default.getStatus(28) != 101) )
					{
						A709InfId = P008U30_A709InfId[0];
						A717InfCorCamp = P008U30_A717InfCorCamp[0];
						AV65esta = "S";
						pr_default.readNext(28);
					}
					pr_default.close(28);
					if ( StringUtil.StrCmp(AV65esta, "N") == 0 )
					{
						/* Using cursor P008U31 */
						pr_default.execute(29, new Object[] {AV137SDTWelteTos.gxTpr_Infid, n106CamId, A106CamId});
						while ( (pr_default.getStatus(29) != 101) )
						{
							A709InfId = P008U31_A709InfId[0];
							A720InfCorClas = P008U31_A720InfCorClas[0];
							AV65esta = "S";
							pr_default.readNext(29);
						}
						pr_default.close(29);
					}
					// A filtered field that is neither displayed nor grouped, in summary ("R") or
					// subtotal mode and with a non-blank CamSumar, is added to the inner select
					// under its caption. The outer grouped select gets sum([caption]) as
					// [Xcaption].
					if ( ( StringUtil.StrCmp(AV65esta, "N") == 0 ) && ( ( StringUtil.StrCmp(AV113InfDetRes, "R") == 0 ) || ( StringUtil.StrCmp(AV116InfSubtot, "S") == 0 ) ) )
					{
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A112CamSumar)) )
						{
							AV139select = AV139select + "," + StringUtil.Trim( AV31CamAtributo) + " as [" + AV33CamDes + "]";
							AV141selectg = AV141selectg + ",sum([" + AV33CamDes + "]) as [X" + AV33CamDes + "]";
						}
					}
					// Fields outside the ranges 143–152, 400–499, 600–619, 701–799 and 901–998 are
					// handled here; fields in those ranges go to the else branch.
					if ( ! ( ( ( ( ( ( A106CamId >= 143 ) && ( A106CamId <= 152 ) ) || ( ( A106CamId >= 400 ) && ( A106CamId <= 499 ) ) ) || ( ( A106CamId >= 600 ) && ( A106CamId <= 619 ) ) ) || ( ( A106CamId >= 701 ) && ( A106CamId <= 799 ) ) ) || ( ( A106CamId >= 901 ) && ( A106CamId <= 998 ) ) ) )
					{
						// "W" is used in detail mode, or in summary mode for a field not summed;
						// "H" is used for a summed field in summary mode. pconvcondicion receives
						// everything by ref and leaves the SQL fragment in AV163where1.
						if ( ( StringUtil.StrCmp(AV113InfDetRes, "D") == 0 ) || ( ( StringUtil.StrCmp(AV113InfDetRes, "R") == 0 ) && ( StringUtil.StrCmp(A112CamSumar, "S") != 0 ) ) )
						{
							AV75funcion = "W";
						}
						else
						{
							AV75funcion = "H";
						}
						new GeneXus.Programs.pconvcondicion(context ).execute( ref  AV75funcion, ref  A106CamId, ref  AV31CamAtributo, ref  AV33CamDes, ref  A113CamTipo, ref  A112CamSumar, ref  AV113InfDetRes, ref  AV109InfCondici, ref  AV114InfNot, ref  AV163where1) ;
						// Example: caption "Sector", condition "3", not-flag "S" appends "Sector
						// Distinto(3); " to the summary and counts one more filter.
						if ( StringUtil.StrCmp(AV114InfNot, "") == 0 )
						{
							AV72filtro = AV72filtro + AV33CamDes + " " + AV109InfCondici + "; ";
						}
						else if ( StringUtil.StrCmp(AV114InfNot, "S") == 0 )
						{
							AV72filtro = AV72filtro + AV33CamDes + " Distinto(" + AV109InfCondici + "); ";
						}
						else if ( StringUtil.StrCmp(AV114InfNot, "C") == 0 )
						{
							AV72filtro = AV72filtro + AV33CamDes + " Conteniendo(" + AV109InfCondici + "); ";
						}
						AV44cantFiltro = (int)(AV44cantFiltro+1);
						// Summed fields in summary mode go to the having clause, the rest to the
						// where clause. Fragments are joined with " and ": "" wraps the fragment
						// in parentheses, "S" in not(...), and "C" appends it bare. A blank
						// fragment adds nothing.
						if ( ( StringUtil.StrCmp(AV113InfDetRes, "R") == 0 ) && ( StringUtil.StrCmp(A112CamSumar, "S") == 0 ) )
						{
							if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV163where1)) )
							{
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV81having)) )
								{
									AV81having = AV81having + " and ";
								}
								if ( StringUtil.StrCmp(AV114InfNot, "") == 0 )
								{
									AV81having = AV81having + "(" + AV163where1 + ")";
								}
								else if ( StringUtil.StrCmp(AV114InfNot, "S") == 0 )
								{
									AV81having = AV81having + "not(" + AV163where1 + ")";
								}
								else if ( StringUtil.StrCmp(AV114InfNot, "C") == 0 )
								{
									AV81having = AV81having + AV163where1;
								}
							}
						}
						else
						{
							if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV163where1)) )
							{
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV162where)) )
								{
									AV162where = AV162where + " and ";
								}
								if ( StringUtil.StrCmp(AV114InfNot, "") == 0 )
								{
									AV162where = AV162where + "(" + AV163where1 + ")";
								}
								else if ( StringUtil.StrCmp(AV114InfNot, "S") == 0 )
								{
									AV162where = AV162where + "not(" + AV163where1 + ")";
								}
								else if ( StringUtil.StrCmp(AV114InfNot, "C") == 0 )
								{
									AV162where = AV162where + AV163where1;
								}
							}
						}
						// Fields 1, 220 and 221 also copy their fragment into
						// AV111InfCondTopeBPSAcum. The "S" case here is prefixed with a space
						// before not(.
						if ( ( A106CamId == 1 ) || ( A106CamId == 220 ) || ( A106CamId == 221 ) )
						{
							if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV163where1)) )
							{
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV111InfCondTopeBPSAcum)) )
								{
									AV111InfCondTopeBPSAcum = AV111InfCondTopeBPSAcum + " and ";
								}
								if ( StringUtil.StrCmp(AV114InfNot, "") == 0 )
								{
									AV111InfCondTopeBPSAcum = AV111InfCondTopeBPSAcum + "(" + AV163where1 + ")";
								}
								else if ( StringUtil.StrCmp(AV114InfNot, "S") == 0 )
								{
									AV111InfCondTopeBPSAcum = AV111InfCondTopeBPSAcum + " not(" + AV163where1 + ")";
								}
								else if ( StringUtil.StrCmp(AV114InfNot, "C") == 0 )
								{
									AV111InfCondTopeBPSAcum = AV111InfCondTopeBPSAcum + AV163where1;
								}
							}
						}
					}
					else
					{
						// Ranged fields that are detailed or not summed are converted with "D" and
						// collected in AV167whereCalculados, not in the main where clause.
						if ( ( StringUtil.StrCmp(AV113InfDetRes, "D") == 0 ) || ( ( StringUtil.StrCmp(AV113InfDetRes, "R") == 0 ) && ( StringUtil.StrCmp(A112CamSumar, "S") != 0 ) ) )
						{
							AV75funcion = "D";
							new GeneXus.Programs.pconvcondicion(context ).execute( ref  AV75funcion, ref  A106CamId, ref  AV31CamAtributo, ref  AV33CamDes, ref  A113CamTipo, ref  A112CamSumar, ref  AV113InfDetRes, ref  AV109InfCondici, ref  AV114InfNot, ref  AV163where1) ;
							if ( StringUtil.StrCmp(AV114InfNot, "") == 0 )
							{
								AV72filtro = AV72filtro + AV33CamDes + " " + AV109InfCondici + "; ";
							}
							else if ( StringUtil.StrCmp(AV114InfNot, "S") == 0 )
							{
								AV72filtro = AV72filtro + AV33CamDes + " Distinto(" + AV109InfCondici + "); ";
							}
							else if ( StringUtil.StrCmp(AV114InfNot, "C") == 0 )
							{
								AV72filtro = AV72filtro + AV33CamDes + " Conteniendo(" + AV109InfCondici + "); ";
							}
							AV44cantFiltro = (int)(AV44cantFiltro+1);
							if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV167whereCalculados)) )
							{
								AV167whereCalculados = AV167whereCalculados + " and ";
							}
							if ( StringUtil.StrCmp(AV114InfNot, "") == 0 )
							{
								AV167whereCalculados = AV167whereCalculados + "(" + AV163where1 + ")";
							}
							else if ( StringUtil.StrCmp(AV114InfNot, "S") == 0 )
							{
								AV167whereCalculados = AV167whereCalculados + "not(" + AV163where1 + ")";
							}
							else if ( StringUtil.StrCmp(AV114InfNot, "C") == 0 )
							{
								AV167whereCalculados = AV167whereCalculados + AV163where1;
							}
						}
						else
						{
							// Ranged fields that are summed in summary mode are converted with "H"
							// and joined into the having clause, the same way as above.
							AV75funcion = "H";
							new GeneXus.Programs.pconvcondicion(context ).execute( ref  AV75funcion, ref  A106CamId, ref  AV31CamAtributo, ref  AV33CamDes, ref  A113CamTipo, ref  A112CamSumar, ref  AV113InfDetRes, ref  AV109InfCondici, ref  AV114InfNot, ref  AV163where1) ;
							if ( StringUtil.StrCmp(AV114InfNot, "") == 0 )
							{
								AV72filtro = AV72filtro + AV33CamDes + " " + AV109InfCondici + "; ";
							}
							else if ( StringUtil.StrCmp(AV114InfNot, "S") == 0 )
							{
								AV72filtro = AV72filtro + AV33CamDes + " Distinto(" + AV109InfCondici + "); ";
							}
							else if ( StringUtil.StrCmp(AV114InfNot, "C") == 0 )
							{
								AV72filtro = AV72filtro + AV33CamDes + " Conteniendo(" + AV109InfCondici + "); ";
							}
							AV44cantFiltro = (int)(AV44cantFiltro+1);
							if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV163where1)) )
							{
								if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV81having)) )
								{
									AV81having = AV81having + " and ";
								}
								if ( StringUtil.StrCmp(AV114InfNot, "") == 0 )
								{
									AV81having = AV81having + "(" + AV163where1 + ")";
								}
								else if ( StringUtil.StrCmp(AV114InfNot, "S") == 0 )
								{
									AV81having = AV81having + "not(" + AV163where1 + ")";
								}
								else if ( StringUtil.StrCmp(AV114InfNot, "C") == 0 )
								{
									AV81having = AV81having + AV163where1;
								}
							}
						}
					}
					// AV41CamTabla is set just before S131. If S131 asks to return, cursor 27 is
					// closed first.
					AV41CamTabla = A110CamTabla;
					S131();
					if (returnInSub)
					{
						pr_default.close(27);
						returnInSub = true;
						return;
					}
				}
				/* Using cursor P008U32 */
				pr_default.execute(30, new Object[] {n724InfCondici, A724InfCondici, n725InfNot, A725InfNot, A709InfId, A722InfCorFilt});
				pr_default.close(30);
				dsDefault.SmartCacheProvider.SetUpdated("Informe3") ;
				pr_default.readNext(27);
			}
			pr_default.close(27);
		}

		/// <summary>
		/// An elapsed-time line is written only when the current time differs from both the last
		/// logged time and the start time. For example, a start of 10:00:00 and now 10:00:42 gives
		/// "Segundos transcurridos: 42". Every call then writes AV144sql followed by a blank line.
		/// </summary>
		protected void S171( )
		{
			/* 'GRABALOG' Routine */
			returnInSub = false;
			AV126now = DateTimeUtil.Now( context);
			if ( ( AV126now != AV99horaant ) && ( AV126now != AV100horaini ) )
			{
				Gx_msg = "Segundos transcurridos: " + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.TDiff(AV126now, AV100horaini)), 10, 0));
				new GeneXus.Programs.vgrabatxt(context ).execute(  AV119log,  Gx_msg) ;
				new GeneXus.Programs.vgrabatxt(context ).execute(  AV119log,  "") ;
				AV99horaant = AV126now;
			}
			new GeneXus.Programs.vgrabatxt(context ).execute(  AV119log,  AV144sql) ;
			new GeneXus.Programs.vgrabatxt(context ).execute(  AV119log,  "") ;
		}

		protected void S181( )
		{
			/* 'CAPTURA_FECHAEMISION' Routine */
			returnInSub = false;
			// AV135PidioFechaEmision makes this run once: the emission date is added to the
			// summary and counted only while the flag is empty.
			if ( StringUtil.StrCmp(AV135PidioFechaEmision, "") == 0 )
			{
				AV67FecEmision = AV137SDTWelteTos.gxTpr_Fecemision;
				AV72filtro = AV72filtro + "Fecha de emisión " + context.localUtil.DToC( AV67FecEmision, 2, "/") + "; ";
				AV44cantFiltro = (int)(AV44cantFiltro+1);
				AV135PidioFechaEmision = "S";
			}
		}

		protected void S191( )
		{
			/* 'TOTALES' Routine: total rows marked in [*], the final one first, then one per subtotal level */
			returnInSub = false;
			// The first pass over cursor 31 lists every report column except field 99 and pairs
			// each with sum() when CamSumar is "S", min() otherwise.
			AV59DatosSuman = "";
			AV58DatosMin = "";
			/* Using cursor P008U33 */
			pr_default.execute(31, new Object[] {AV137SDTWelteTos.gxTpr_Infid});
			while ( (pr_default.getStatus(31) != 101) )
			{
				A112CamSumar = P008U33_A112CamSumar[0];
				n112CamSumar = P008U33_n112CamSumar[0];
				A709InfId = P008U33_A709InfId[0];
				A717InfCorCamp = P008U33_A717InfCorCamp[0];
				A106CamId = P008U33_A106CamId[0];
				A107CamDes = P008U33_A107CamDes[0];
				n107CamDes = P008U33_n107CamDes[0];
				if ( A106CamId != 99 )
				{
					if ( ( A106CamId >= 600 ) && ( A106CamId <= 619 ) || ( A106CamId >= 701 ) && ( A106CamId <= 799 ) )
					{
						new GeneXus.Programs.leeinforme4(context ).execute(  AV137SDTWelteTos.gxTpr_Infid,  A106CamId, out  AV15InfContenido, out  AV108InfCalTitulo, out  AV12InfCalFormula, out  AV9InfCalF1, out  AV10InfCalF2, out  AV11InfCalF3, out  AV107InfCalDesde, out  AV13InfCalHasta, out  AV14InfCalMesDia) ;
						AV33CamDes = AV108InfCalTitulo;
					}
					else
					{
						AV33CamDes = StringUtil.Trim( A107CamDes);
					}
					AV59DatosSuman = AV59DatosSuman + ",[" + AV33CamDes + "]";
					if ( StringUtil.StrCmp(A112CamSumar, "S") == 0 )
					{
						AV58DatosMin = AV58DatosMin + ",sum([" + AV33CamDes + "])";
					}
					else
					{
						AV58DatosMin = AV58DatosMin + ",min([" + AV33CamDes + "])";
					}
				}
				pr_default.readNext(31);
			}
			pr_default.close(31);
			// AV23aster holds AV45cantSubtot asterisks, for example 3 gives "***". The grand total
			// is read only from rows whose [*] is blank, so earlier total rows are not counted
			// again.
			AV23aster = StringUtil.StringReplace( StringUtil.Space( AV45cantSubtot), " ", "*");
			AV144sql = "insert into " + StringUtil.Trim( AV124NombreTabla) + " ([*]" + AV59DatosSuman + ") select '" + AV23aster + "'" + AV58DatosMin + " from " + StringUtil.Trim( AV124NombreTabla) + " where rtrim([*]) = ''";
			S171 ();
			if (returnInSub) return;
			// Example: columns Sector and Importe (summed) on table T give "insert into T
			// ([*],[Sector],[Importe]) select '***',min([Sector]),sum([Importe]) from T where
			// rtrim([*]) = ''".
			cmdBuffer=" " + AV144sql;
			RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt();
			RGZ.Drop();
			// AV79Groups has 50 slots indexed by InfCorClas-1, so grouping positions must lie
			// between 1 and 50.
			GX_I = 1;
			while ( GX_I <= 50 )
			{
				AV79Groups[GX_I-1] = "";
				GX_I = (int)(GX_I+1);
			}
			// AV101i drops by one for each subtotal level, so each level is marked with one fewer
			// asterisk. For example, with 3 subtotals the grand total gets "***", the first
			// subtotal "**" and the next "*".
			AV101i = AV45cantSubtot;
			/* Using cursor P008U34 */
			pr_default.execute(32, new Object[] {AV137SDTWelteTos.gxTpr_Infid});
			while ( (pr_default.getStatus(32) != 101) )
			{
				A106CamId = P008U34_A106CamId[0];
				n106CamId = P008U34_n106CamId[0];
				A720InfCorClas = P008U34_A720InfCorClas[0];
				A709InfId = P008U34_A709InfId[0];
				A107CamDes = P008U34_A107CamDes[0];
				n107CamDes = P008U34_n107CamDes[0];
				A721InfSubtot = P008U34_A721InfSubtot[0];
				n721InfSubtot = P008U34_n721InfSubtot[0];
				if ( ( A106CamId >= 600 ) && ( A106CamId <= 619 ) || ( A106CamId >= 701 ) && ( A106CamId <= 799 ) )
				{
					new GeneXus.Programs.leeinforme4(context ).execute(  AV137SDTWelteTos.gxTpr_Infid,  A106CamId, out  AV15InfContenido, out  AV108InfCalTitulo, out  AV12InfCalFormula, out  AV9InfCalF1, out  AV10InfCalF2, out  AV11InfCalF3, out  AV107InfCalDesde, out  AV13InfCalHasta, out  AV14InfCalMesDia) ;
					AV33CamDes = AV108InfCalTitulo;
				}
				else
				{
					AV33CamDes = StringUtil.Trim( A107CamDes);
				}
				// Each grouping row fills its slot as it is read. On a subtotal row, the group-by
				// list joins the non-empty slots from 1 up to its InfCorClas, each prefixed with a
				// comma.
				AV79Groups[A720InfCorClas-1] = "[" + AV33CamDes + "]";
				if ( StringUtil.StrCmp(A721InfSubtot, "S") == 0 )
				{
					AV101i = (int)(AV101i-1);
					AV23aster = StringUtil.StringReplace( StringUtil.Space( AV101i), " ", "*");
					AV78GroupAux = "";
					AV118j = 1;
					while ( AV118j <= A720InfCorClas )
					{
						if ( StringUtil.Len( AV79Groups[AV118j-1]) > 0 )
						{
							AV78GroupAux = AV78GroupAux + "," + AV79Groups[AV118j-1];
						}
						AV118j = (short)(AV118j+1);
					}
					AV59DatosSuman = "";
					AV140SelectAux = "";
					/* Using cursor P008U35 */
					pr_default.execute(33, new Object[] {AV137SDTWelteTos.gxTpr_Infid});
					while ( (pr_default.getStatus(33) != 101) )
					{
						A112CamSumar = P008U35_A112CamSumar[0];
						n112CamSumar = P008U35_n112CamSumar[0];
						A709InfId = P008U35_A709InfId[0];
						A717InfCorCamp = P008U35_A717InfCorCamp[0];
						A106CamId = P008U35_A106CamId[0];
						A107CamDes = P008U35_A107CamDes[0];
						n107CamDes = P008U35_n107CamDes[0];
						if ( ( A106CamId >= 600 ) && ( A106CamId <= 619 ) || ( A106CamId >= 701 ) && ( A106CamId <= 799 ) )
						{
							new GeneXus.Programs.leeinforme4(context ).execute(  AV137SDTWelteTos.gxTpr_Infid,  A106CamId, out  AV15InfContenido, out  AV108InfCalTitulo, out  AV12InfCalFormula, out  AV9InfCalF1, out  AV10InfCalF2, out  AV11InfCalF3, out  AV107InfCalDesde, out  AV13InfCalHasta, out  AV14InfCalMesDia) ;
							AV33CamDes = AV108InfCalTitulo;
						}
						else
						{
							AV33CamDes = StringUtil.Trim( A107CamDes);
						}
						// Columns already in the group list are skipped by searching AV78GroupAux
						// plus a trailing comma for ",[caption],". Field 99 is skipped as well.
						if ( ( A106CamId != 99 ) && ! StringUtil.Contains( AV78GroupAux + ",", ",[" + AV33CamDes + "],") )
						{
							AV59DatosSuman = AV59DatosSuman + ",[" + AV33CamDes + "]";
							if ( StringUtil.StrCmp(A112CamSumar, "S") == 0 )
							{
								AV140SelectAux = AV140SelectAux + ",sum([" + AV33CamDes + "])";
							}
							else
							{
								AV140SelectAux = AV140SelectAux + ",min([" + AV33CamDes + "])";
							}
						}
						pr_default.readNext(33);
					}
					pr_default.close(33);
					// Substring from position 2 drops the leading comma of AV78GroupAux in the
					// group by clause. Rows are again read only from detail rows with a blank [*].
					AV144sql = "insert into " + StringUtil.Trim( AV124NombreTabla) + " ([*]" + AV78GroupAux + AV59DatosSuman + ") select '" + AV23aster + "'" + AV78GroupAux + AV140SelectAux + " from " + StringUtil.Trim( AV124NombreTabla) + " where rtrim([*]) = '' group by " + StringUtil.Substring( AV78GroupAux, 2, StringUtil.Len( AV78GroupAux));
					S171 ();
					// If logging asks to return, cursor 32 is closed before leaving.
					if (returnInSub)
					{
						pr_default.close(32);
						returnInSub = true;
						return;
					}
					cmdBuffer=" " + AV144sql;
					RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer,dsDefault, 0, true, false, null);
					RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
					RGZ.ExecuteStmt();
					RGZ.Drop();
				}
				pr_default.readNext(32);
			}
			pr_default.close(32);
			// All total and subtotal inserts are committed together once every level has been
			// written.
			context.CommitDataStores("pwelteto",pr_default);
		}

		/// <summary>
		/// Data stores are committed before cursors are closed, and connections are closed only
		/// when this procedure is the main program.
		/// </summary>
		public override void cleanup( )
		{
			context.CommitDataStores("pwelteto", pr_default);
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		/// <summary>
		/// Has no body here; each routine above closes its own cursors.
		/// </summary>
		protected void CloseOpenCursors( )
		{
		}

	}

}
