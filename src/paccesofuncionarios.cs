/*
 * Decides whether the record identified by FunId passes the field conditions encoded in a
 * permission string, and returns 0, 1 or 2 through AccesoOk. executePrivate keeps the permission
 * block that starts at position 201, and S111 splits it into up to three field codes, each with
 * its condition text. One of two modes then runs. Mode 0 reads the record's own values (S161,
 * pcargacargofu, S151) and requires every configured condition to pass; mode 1 tests one
 * caller-supplied value for field pCampo. S131 splits a condition into comma-separated terms and
 * colon ranges, and S141 tests one term. The subroutines share state only through instance fields,
 * so they depend on the call order in executePrivate.
 */
using System;
using System.Web;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Printer;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Procedure;
namespace GeneXus.Programs {
	/// <summary>
	/// Inputs and working values all live in instance fields, and each call overwrites the fields
	/// the subroutines read.
	/// </summary>
	public class paccesofuncionarios : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: builds its own context and data stores, and sets IsMain so
		/// cleanup closes the connections.
		/// </summary>
		public paccesofuncionarios( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("GenteagCarmine");
		}

		/// <summary>
		/// Uses the caller's context; IsMain false leaves the connections open for the caller.
		/// </summary>
		public paccesofuncionarios( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// Copies the inputs into fields and resets the result to 0. initialize then builds the
		/// buffers and cursors before executePrivate runs, and aP8_AccesoOk receives the final 0, 1
		/// or 2.
		/// </summary>
		public void execute( int aP0_FunId ,
							 string aP1_pPermisos ,
							 short aP2_Opcion_Validacion ,
							 short aP3_pCampo ,
							 string aP4_pFunATipo ,
							 DateTime aP5_pFunAValF ,
							 decimal aP6_pFunAValN ,
							 string aP7_pFunAValor ,
							 out short aP8_AccesoOk )
		{
			this.AV8FunId = aP0_FunId;
			this.AV57pPermisos = aP1_pPermisos;
			this.AV59Opcion_Validacion = aP2_Opcion_Validacion;
			this.AV60pCampo = aP3_pCampo;
			this.AV66pFunATipo = aP4_pFunATipo;
			this.AV65pFunAValF = aP5_pFunAValF;
			this.AV61pFunAValN = aP6_pFunAValN;
			this.AV62pFunAValor = aP7_pFunAValor;
			this.AV10AccesoOk = 0 ;
			initialize();
			executePrivate();
			aP8_AccesoOk=this.AV10AccesoOk;
		}

		/// <summary>
		/// Function-style wrapper around execute that returns AccesoOk instead of using an out
		/// parameter.
		/// </summary>
		public short executeUdp( int aP0_FunId ,
								 string aP1_pPermisos ,
								 short aP2_Opcion_Validacion ,
								 short aP3_pCampo ,
								 string aP4_pFunATipo ,
								 DateTime aP5_pFunAValF ,
								 decimal aP6_pFunAValN ,
								 string aP7_pFunAValor )
		{
			execute(aP0_FunId, aP1_pPermisos, aP2_Opcion_Validacion, aP3_pCampo, aP4_pFunATipo, aP5_pFunAValF, aP6_pFunAValN, aP7_pFunAValor, out aP8_AccesoOk);
			return AV10AccesoOk ;
		}

		/// <summary>
		/// Runs the check on a fresh instance queued to the thread pool. aP8_AccesoOk is read from
		/// this instance's field, not from the queued object.
		/// </summary>
		public void executeSubmit( int aP0_FunId ,
								   string aP1_pPermisos ,
								   short aP2_Opcion_Validacion ,
								   short aP3_pCampo ,
								   string aP4_pFunATipo ,
								   DateTime aP5_pFunAValF ,
								   decimal aP6_pFunAValN ,
								   string aP7_pFunAValor ,
								   out short aP8_AccesoOk )
		{
			paccesofuncionarios objpaccesofuncionarios;
			objpaccesofuncionarios = new paccesofuncionarios();
			objpaccesofuncionarios.AV8FunId = aP0_FunId;
			objpaccesofuncionarios.AV57pPermisos = aP1_pPermisos;
			objpaccesofuncionarios.AV59Opcion_Validacion = aP2_Opcion_Validacion;
			objpaccesofuncionarios.AV60pCampo = aP3_pCampo;
			objpaccesofuncionarios.AV66pFunATipo = aP4_pFunATipo;
			objpaccesofuncionarios.AV65pFunAValF = aP5_pFunAValF;
			objpaccesofuncionarios.AV61pFunAValN = aP6_pFunAValN;
			objpaccesofuncionarios.AV62pFunAValor = aP7_pFunAValor;
			objpaccesofuncionarios.AV10AccesoOk = 0 ;
			// Copies submit settings from the caller's context before initialize builds the
			// cursors on the new instance.
			objpaccesofuncionarios.context.SetSubmitInitialConfig(context);
			objpaccesofuncionarios.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpaccesofuncionarios);
			aP8_AccesoOk=this.AV10AccesoOk;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((paccesofuncionarios)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Logs the exception under a fixed source name and rethrows it on the pool thread.
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			AV10AccesoOk = 0 ;
			// Positions are 1-based, so the first 200 characters are skipped. A 205-character
			// input leaves the 5 characters from position 201.
			AV9Permisos = StringUtil.Substring( AV57pPermisos, 201, 2000);
			// The block must start with F; otherwise the result is 2 and no condition is parsed or
			// tested.
			if ( StringUtil.StrCmp(StringUtil.Substring( AV9Permisos, 1, 1), "F") != 0 )
			{
				AV10AccesoOk = 2 ;
				cleanup();
				if (true) return;
			}
			// Mode 0 with FunId 0 has no record to read, so the result stays 0.
			if ( (0==AV59Opcion_Validacion) && (0==AV8FunId) )
			{
				AV10AccesoOk = 0 ;
				cleanup();
				if (true) return;
			}
			/* Execute user subroutine: S111 */
			S111 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			// Per-condition results. A condition whose Campo is 0 is never evaluated, and the
			// final test ignores its flag.
			AV50Condicion1_OK = 0;
			AV51Condicion2_OK = 0;
			AV52Condicion3_OK = 0;
			if ( AV59Opcion_Validacion == 0 )
			{
				// The server date is the reference date passed to pcargacargofu.
				AV21PLFch = DateTimeUtil.ServerDate( context, pr_default);
				/* Execute user subroutine: S161 */
				S161 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
				AV22FunAl = 0;
				// Fills AV24SDTCargoFuncionario. S151 reads it for codes 9990, 9991 and 9996–9998,
				// and takes its Funal for table C attributes.
				new pcargacargofu(context ).execute(  AV8FunId,  AV22FunAl,  AV21PLFch,  AV23FunFicto, out  AV24SDTCargoFuncionario) ;
				// For each configured field, S151 loads the value and sets AV40FunATipo. S131 then
				// tests that value against the condition and leaves 0 or 1 in AV64Condicion_OK.
				if ( AV11Campo1 > 0 )
				{
					AV53Opcion_Condicion = 1;
					AV19CampoAux = AV11Campo1;
					AV39Cond = AV16Cond1;
					/* Execute user subroutine: S151 */
					S151 ();
					if ( returnInSub )
					{
						cleanup();
						if (true) return;
					}
					/* Execute user subroutine: S131 */
					S131 ();
					if ( returnInSub )
					{
						cleanup();
						if (true) return;
					}
					AV50Condicion1_OK = AV64Condicion_OK;
				}
				if ( AV12Campo2 > 0 )
				{
					AV53Opcion_Condicion = 2;
					AV19CampoAux = AV12Campo2;
					AV39Cond = AV17Cond2;
					/* Execute user subroutine: S151 */
					S151 ();
					if ( returnInSub )
					{
						cleanup();
						if (true) return;
					}
					/* Execute user subroutine: S131 */
					S131 ();
					if ( returnInSub )
					{
						cleanup();
						if (true) return;
					}
					AV51Condicion2_OK = AV64Condicion_OK;
				}
				if ( AV13Campo3 > 0 )
				{
					AV53Opcion_Condicion = 3;
					AV19CampoAux = AV13Campo3;
					AV39Cond = AV18Cond3;
					/* Execute user subroutine: S151 */
					S151 ();
					if ( returnInSub )
					{
						cleanup();
						if (true) return;
					}
					/* Execute user subroutine: S131 */
					S131 ();
					if ( returnInSub )
					{
						cleanup();
						if (true) return;
					}
					AV52Condicion3_OK = AV64Condicion_OK;
				}
				// All configured conditions must pass. With no field configured, all three tests
				// hold and the result is 1.
				if ( ( ( AV11Campo1 == 0 ) || ( AV50Condicion1_OK == 1 ) ) && ( ( AV12Campo2 == 0 ) || ( AV51Condicion2_OK == 1 ) ) && ( ( AV13Campo3 == 0 ) || ( AV52Condicion3_OK == 1 ) ) )
				{
					AV10AccesoOk = 1 ;
				}
			}
			else if ( AV59Opcion_Validacion == 1 )
			{
				/* Execute user subroutine: S121 */
				S121 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
				// A pCampo that is not listed as a filter field is accepted without testing any
				// condition.
				if ( AV63EsCampoFiltro == 0 )
				{
					AV10AccesoOk = 1 ;
					cleanup();
					if (true) return;
				}
				// In mode 1 the caller supplies the value and its type, so S151 is not used.
				AV54FunAValF = AV65pFunAValF;
				AV55FunAValN = AV61pFunAValN;
				AV56FunAValor = AV62pFunAValor;
				AV40FunATipo = AV66pFunATipo;
				// Only the first Campo equal to pCampo is evaluated, and its S131 result becomes
				// the result. If none matches, the result stays 0.
				if ( ( AV11Campo1 > 0 ) && ( AV60pCampo == AV11Campo1 ) )
				{
					AV53Opcion_Condicion = 1;
					AV19CampoAux = AV60pCampo;
					AV39Cond = AV16Cond1;
					/* Execute user subroutine: S131 */
					S131 ();
					if ( returnInSub )
					{
						cleanup();
						if (true) return;
					}
					AV10AccesoOk = AV64Condicion_OK ;
					cleanup();
					if (true) return;
				}
				if ( ( AV12Campo2 > 0 ) && ( AV60pCampo == AV12Campo2 ) )
				{
					AV53Opcion_Condicion = 2;
					AV19CampoAux = AV60pCampo;
					AV39Cond = AV17Cond2;
					/* Execute user subroutine: S131 */
					S131 ();
					if ( returnInSub )
					{
						cleanup();
						if (true) return;
					}
					AV10AccesoOk = AV64Condicion_OK ;
					cleanup();
					if (true) return;
				}
				if ( ( AV13Campo3 > 0 ) && ( AV60pCampo == AV13Campo3 ) )
				{
					AV53Opcion_Condicion = 3;
					AV19CampoAux = AV60pCampo;
					AV39Cond = AV18Cond3;
					/* Execute user subroutine: S131 */
					S131 ();
					if ( returnInSub )
					{
						cleanup();
						if (true) return;
					}
					AV10AccesoOk = AV64Condicion_OK ;
					cleanup();
					if (true) return;
				}
			}
			else
			{
				// Any mode other than 0 or 1 adds a message and leaves the result 0.
				GX_msglist.addItem("Opcion_validacion incorrecta en pAccesoF");
				cleanup();
				if (true) return;
			}
			cleanup();
		}

		/// <summary>
		/// Expected layout after the two leading characters: a 4-character field code, one skipped
		/// character, then the condition text up to a | for the first two segments, or to the end
		/// for the third.
		/// </summary>
		protected void S111( )
		{
			/* 'ANALIZARPERMISO' Routine */
			returnInSub = false;
			// Drops the F and the character that follows it.
			AV9Permisos = StringUtil.Substring( AV9Permisos, 3, 2000);
			// Ind is the 1-based position of the first |, or 0 when there is none.
			AV14Ind = (short)(StringUtil.StringSearch( AV9Permisos, "|", 1));
			if ( AV14Ind > 0 )
			{
				// Example: for "0012 1:5|…", Campo1 is 12 and Ind is 9. PosFin is then 3, and
				// Cond1 is "1:5", the characters from position 6 up to the |.
				AV11Campo1 = (short)(NumberUtil.Val( StringUtil.Substring( AV9Permisos, 1, 4), "."));
				AV15PosFin = (short)(AV14Ind-6);
				AV16Cond1 = StringUtil.Substring( AV9Permisos, 6, AV15PosFin);
			}
			// When no | was found, Ind becomes 1 and the whole remainder is kept for the next
			// segment, while Campo1 and Cond1 are left unassigned.
			AV14Ind = (short)(AV14Ind+1);
			AV9Permisos = StringUtil.Substring( AV9Permisos, AV14Ind, 2000);
			AV14Ind = (short)(StringUtil.StringSearch( AV9Permisos, "|", 1));
			if ( AV14Ind > 0 )
			{
				AV12Campo2 = (short)(NumberUtil.Val( StringUtil.Substring( AV9Permisos, 1, 4), "."));
				AV15PosFin = (short)(AV14Ind-6);
				AV17Cond2 = StringUtil.Substring( AV9Permisos, 6, AV15PosFin);
			}
			AV14Ind = (short)(AV14Ind+1);
			AV9Permisos = StringUtil.Substring( AV9Permisos, AV14Ind, 2000);
			// The last segment has no terminator: its condition runs from position 6 to the end.
			AV13Campo3 = (short)(NumberUtil.Val( StringUtil.Substring( AV9Permisos, 1, 4), "."));
			AV18Cond3 = StringUtil.Substring( AV9Permisos, 6, 2000);
		}

		/// <summary>
		/// Scans every row of cursor 0 and sets AV63EsCampoFiltro to 1 if any ParValorNu equals
		/// pCampo. The scan does not stop at a match; status 101 ends the loop.
		/// </summary>
		protected void S121( )
		{
			/* 'BUSCARCAMPO' Routine */
			returnInSub = false;
			AV63EsCampoFiltro = 0;
			/* Using cursor P006R2 */
			pr_default.execute(0);
			while ( (pr_default.getStatus(0) != 101) )
			{
				A310ParParamet = P006R2_A310ParParamet[0];
				A309ParTabla = P006R2_A309ParTabla[0];
				A15ParValorNu = P006R2_A15ParValorNu[0];
				A311ParIndice = P006R2_A311ParIndice[0];
				if ( A15ParValorNu == Convert.ToDecimal( AV60pCampo) )
				{
					AV63EsCampoFiltro = 1;
				}
				pr_default.readNext(0);
			}
			pr_default.close(0);
		}

		/// <summary>
		/// Checks the current value against AV39Cond. Each comma-separated term is either an exact
		/// value or a Desde:Hasta range, and it is parsed by the AV40FunATipo type (FE date, NU
		/// number, AN or CH text).
		/// </summary>
		protected void S131( )
		{
			/* 'VALIDARCONDICION' Routine */
			returnInSub = false;
			AV37Valor = "";
			AV58i = 1;
			AV30FechaDesde = DateTime.MinValue;
			AV31FechaHasta = DateTime.MinValue;
			AV34NumeroDesde = 0;
			AV35NumeroHasta = 0;
			AV32AlfaNumericoDesde = "";
			AV33AlfaNumericoHasta = "";
			AV36HayDosPuntos = 0;
			AV64Condicion_OK = 0;
			// Runs one step past the last character: Substring then yields an empty string, which
			// closes the final term like a comma. The loop stops once a term passes, so the terms
			// act as alternatives.
			while ( ( AV58i <= StringUtil.Len( AV39Cond) + 1 ) && ( AV64Condicion_OK == 0 ) )
			{
				AV38c = StringUtil.Substring( AV39Cond, AV58i, 1);
				if ( ( StringUtil.StrCmp(AV38c, ",") == 0 ) || ( StringUtil.Len( AV38c) == 0 ) )
				{
					if ( StringUtil.StrCmp(AV40FunATipo, "FE") == 0 )
					{
						// Text with no preceding colon is an exact value stored in Desde; after a
						// colon it becomes the upper bound Hasta.
						if ( ( DateTime.MinValue == AV30FechaDesde ) && ( AV36HayDosPuntos == 0 ) )
						{
							AV30FechaDesde = context.localUtil.CToD( AV37Valor, 2);
						}
						else
						{
							AV31FechaHasta = context.localUtil.CToD( AV37Valor, 2);
						}
					}
					if ( StringUtil.StrCmp(AV40FunATipo, "NU") == 0 )
					{
						if ( ( 0 == AV34NumeroDesde ) && ( AV36HayDosPuntos == 0 ) )
						{
							AV34NumeroDesde = NumberUtil.Val( AV37Valor, ".");
						}
						else
						{
							AV35NumeroHasta = NumberUtil.Val( AV37Valor, ".");
						}
					}
					if ( ( StringUtil.StrCmp(AV40FunATipo, "AN") == 0 ) || ( StringUtil.StrCmp(AV40FunATipo, "CH") == 0 ) )
					{
						if ( String.IsNullOrEmpty(StringUtil.RTrim( AV32AlfaNumericoDesde)) && ( AV36HayDosPuntos == 0 ) )
						{
							AV32AlfaNumericoDesde = StringUtil.Trim( AV37Valor);
						}
						else
						{
							AV33AlfaNumericoHasta = StringUtil.Trim( AV37Valor);
						}
					}
					/* Execute user subroutine: S141 */
					S141 ();
					if (returnInSub) return;
					// Clears all term state so the next term starts with nothing set.
					AV37Valor = "";
					AV30FechaDesde = DateTime.MinValue;
					AV31FechaHasta = DateTime.MinValue;
					AV34NumeroDesde = 0;
					AV35NumeroHasta = 0;
					AV32AlfaNumericoDesde = "";
					AV33AlfaNumericoHasta = "";
					AV36HayDosPuntos = 0;
				}
				else if ( StringUtil.StrCmp(AV38c, ":") == 0 )
				{
					// A colon ends the lower bound. Example: "1:5,9" with NU and value 7 tests
					// 1..5, then exact 9; both fail and the result is 0. Value 3 passes the first
					// term, and the loop ends with 1.
					AV36HayDosPuntos = 1;
					if ( StringUtil.StrCmp(AV40FunATipo, "FE") == 0 )
					{
						AV30FechaDesde = context.localUtil.CToD( AV37Valor, 2);
					}
					if ( StringUtil.StrCmp(AV40FunATipo, "NU") == 0 )
					{
						AV34NumeroDesde = NumberUtil.Val( AV37Valor, ".");
					}
					if ( ( StringUtil.StrCmp(AV40FunATipo, "AN") == 0 ) || ( StringUtil.StrCmp(AV40FunATipo, "CH") == 0 ) )
					{
						AV32AlfaNumericoDesde = StringUtil.Trim( AV37Valor);
					}
					AV37Valor = "";
				}
				else if ( StringUtil.StrCmp(AV38c, "!") >= 0 || StringUtil.StrCmp(AV38c, " ") == 0 )
				{
					AV37Valor += AV38c;
				}
				AV58i = (int)(AV58i+1);
			}
		}

		/// <summary>
		/// Sets AV40FunATipo and the value fields for code AV19CampoAux. Codes 9990–9998 map to
		/// values loaded by S161 or pcargacargofu. Any other code is looked up in the pcargafunatr
		/// list, where tabla F fetches with FunAl 0 and tabla C with the cargo's Funal.
		/// </summary>
		protected void S151( )
		{
			/* 'OBTENERVALORCAMPO' Routine */
			returnInSub = false;
			// Numeric and text values are reset first, so a code with no matching attribute leaves
			// 0 and an empty string.
			AV55FunAValN = 0;
			AV56FunAValor = "";
			if ( AV19CampoAux == 9990 )
			{
				AV40FunATipo = "AN";
				AV55FunAValN = 0;
				AV56FunAValor = StringUtil.Trim( AV24SDTCargoFuncionario.gxTpr_Funmenjor);
			}
			else if ( AV19CampoAux == 9991 )
			{
				AV40FunATipo = "AN";
				AV55FunAValN = 0;
				AV56FunAValor = StringUtil.Trim( AV24SDTCargoFuncionario.gxTpr_Funadmobr);
			}
			else if ( AV19CampoAux == 9992 )
			{
				AV40FunATipo = "AN";
				AV55FunAValN = 0;
				AV56FunAValor = StringUtil.Trim( AV25FunActEgr);
			}
			else if ( AV19CampoAux == 9993 )
			{
				AV40FunATipo = "NU";
				AV55FunAValN = AV27HorTraId;
				AV56FunAValor = "";
			}
			else if ( AV19CampoAux == 9994 )
			{
				AV40FunATipo = "NU";
				AV55FunAValN = AV26LocId;
				AV56FunAValor = "";
			}
			else if ( AV19CampoAux == 9995 )
			{
				AV40FunATipo = "AN";
				AV55FunAValN = 0;
				AV56FunAValor = StringUtil.Trim( AV29GHId);
			}
			else if ( AV19CampoAux == 9996 )
			{
				AV40FunATipo = "NU";
				AV55FunAValN = AV24SDTCargoFuncionario.gxTpr_Traid;
				AV56FunAValor = "";
			}
			else if ( AV19CampoAux == 9997 )
			{
				AV40FunATipo = "NU";
				AV55FunAValN = AV24SDTCargoFuncionario.gxTpr_Funcarid;
				AV56FunAValor = "";
			}
			else if ( AV19CampoAux == 9998 )
			{
				AV40FunATipo = "NU";
				AV55FunAValN = AV24SDTCargoFuncionario.gxTpr_Funcatid;
				AV56FunAValor = "";
			}
			else
			{
				// The list is reloaded on every call. Each item whose Funaid equals the code sets
				// the type and value, so a later match overwrites an earlier one.
				AV41SDTFunAtributos.Clear();
				new pcargafunatr(context ).execute(  "",  "", ref  AV41SDTFunAtributos) ;
				AV70GXV1 = 1;
				while ( AV70GXV1 <= AV41SDTFunAtributos.Count )
				{
					AV42SDTFunTributosItem = ((SdtSDTFunAtributos_SDTFunAtributosItem)AV41SDTFunAtributos.Item(AV70GXV1));
					if ( AV42SDTFunTributosItem.gxTpr_Funaid == AV19CampoAux )
					{
						if ( StringUtil.StrCmp(AV42SDTFunTributosItem.gxTpr_Funatabla, "F") == 0 )
						{
							AV40FunATipo = AV42SDTFunTributosItem.gxTpr_Funatipo;
							AV22FunAl = 0;
							new pgetvalatradicional(context ).execute(  AV8FunId,  AV22FunAl,  AV19CampoAux, out  AV54FunAValF, out  AV55FunAValN, out  AV56FunAValor) ;
						}
						if ( StringUtil.StrCmp(AV42SDTFunTributosItem.gxTpr_Funatabla, "C") == 0 )
						{
							AV40FunATipo = AV42SDTFunTributosItem.gxTpr_Funatipo;
							AV22FunAl = AV24SDTCargoFuncionario.gxTpr_Funal;
							new pgetvalatradicional(context ).execute(  AV8FunId,  AV22FunAl,  AV19CampoAux, out  AV54FunAValF, out  AV55FunAValN, out  AV56FunAValor) ;
						}
					}
					AV70GXV1 = (int)(AV70GXV1+1);
				}
			}
		}

		/// <summary>
		/// Tests one parsed term against the current value and sets AV64Condicion_OK to 1 on a
		/// match. A type other than FE, NU, AN or CH never matches.
		/// </summary>
		protected void S141( )
		{
			/* 'VALIDARVALOR' Routine */
			returnInSub = false;
			AV64Condicion_OK = 0;
			if ( StringUtil.StrCmp(AV40FunATipo, "FE") == 0 )
			{
				// Range check: the value must fall on or after Desde and on or before Hasta. A
				// Hasta of MinValue leaves the upper end open, and times are dropped before
				// comparing.
				if ( AV36HayDosPuntos == 1 )
				{
					if ( ( DateTimeUtil.ResetTime( AV54FunAValF) >= DateTimeUtil.ResetTime( AV30FechaDesde) ) && ( ( DateTimeUtil.ResetTime( AV54FunAValF) <= DateTimeUtil.ResetTime( AV31FechaHasta) ) || ( DateTime.MinValue == AV31FechaHasta ) ) )
					{
						AV64Condicion_OK = 1;
					}
				}
				else
				{
					// Exact check: an unset Desde (MinValue) matches any date.
					if ( ( DateTimeUtil.ResetTime( AV54FunAValF) == DateTimeUtil.ResetTime( AV30FechaDesde) ) || ( DateTime.MinValue == AV30FechaDesde ) )
					{
						AV64Condicion_OK = 1;
					}
				}
			}
			else if ( StringUtil.StrCmp(AV40FunATipo, "NU") == 0 )
			{
				if ( AV36HayDosPuntos == 1 )
				{
					// A Hasta of 0 counts as no upper bound, so the term accepts any value at or
					// above Desde.
					if ( ( AV55FunAValN >= AV34NumeroDesde ) && ( ( AV55FunAValN <= AV35NumeroHasta ) || ( 0 == AV35NumeroHasta ) ) )
					{
						AV64Condicion_OK = 1;
					}
				}
				else
				{
					// A Desde of 0 counts as unset and matches any value.
					if ( ( AV55FunAValN == AV34NumeroDesde ) || ( 0 == AV34NumeroDesde ) )
					{
						AV64Condicion_OK = 1;
					}
				}
			}
			else if ( ( StringUtil.StrCmp(AV40FunATipo, "AN") == 0 ) || ( StringUtil.StrCmp(AV40FunATipo, "CH") == 0 ) )
			{
				if ( AV36HayDosPuntos == 1 )
				{
					// Compares trimmed text; an empty Hasta leaves the range open at the top.
					if ( ( StringUtil.StrCmp(StringUtil.Trim( AV56FunAValor), StringUtil.Trim( AV32AlfaNumericoDesde)) >= 0 ) && ( ( StringUtil.StrCmp(StringUtil.Trim( AV56FunAValor), StringUtil.Trim( AV33AlfaNumericoHasta)) <= 0 ) || String.IsNullOrEmpty(StringUtil.RTrim( AV33AlfaNumericoHasta)) ) )
					{
						AV64Condicion_OK = 1;
					}
				}
				else
				{
					// An empty Desde matches any text.
					if ( ( StringUtil.StrCmp(StringUtil.Trim( AV56FunAValor), StringUtil.Trim( AV32AlfaNumericoDesde)) == 0 ) || String.IsNullOrEmpty(StringUtil.RTrim( AV32AlfaNumericoDesde)) )
					{
						AV64Condicion_OK = 1;
					}
				}
			}
		}

		/// <summary>
		/// Copies the values of the first row cursor 1 returns for FunId into the AV fields that
		/// pcargacargofu and S151 use. The break limits the read to one row, and with no row those
		/// fields keep their earlier values.
		/// </summary>
		protected void S161( )
		{
			/* 'VALORESDEFUNCIONARIO' Routine */
			returnInSub = false;
			/* Using cursor P006R3 */
			pr_default.execute(1, new Object[] {AV8FunId});
			while ( (pr_default.getStatus(1) != 101) )
			{
				A81FunId = P006R3_A81FunId[0];
				A527FunFicto = P006R3_A527FunFicto[0];
				n527FunFicto = P006R3_n527FunFicto[0];
				A118FunActEgr = P006R3_A118FunActEgr[0];
				n118FunActEgr = P006R3_n118FunActEgr[0];
				A522LocId = P006R3_A522LocId[0];
				n522LocId = P006R3_n522LocId[0];
				A520HorTraId = P006R3_A520HorTraId[0];
				n520HorTraId = P006R3_n520HorTraId[0];
				A524CobId = P006R3_A524CobId[0];
				n524CobId = P006R3_n524CobId[0];
				A395GHId = P006R3_A395GHId[0];
				n395GHId = P006R3_n395GHId[0];
				AV23FunFicto = A527FunFicto;
				AV25FunActEgr = A118FunActEgr;
				AV26LocId = A522LocId;
				AV27HorTraId = A520HorTraId;
				AV28CobId = A524CobId;
				AV29GHId = A395GHId;
				/* Exiting from a For First loop. */
				if (true) break;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Closes the connections only when this instance created its own context, then calls
		/// ExitApp; every exit path of executePrivate ends here.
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

		/// <summary>
		/// Resets working strings and allocates one-element buffers. The provider binds cursor 0 to
		/// the P006R2 arrays and cursor 1 to the P006R3 arrays in column order, and S121 and S161
		/// read element [0] after each fetch.
		/// </summary>
		public override void initialize( )
		{
			AV9Permisos = "";
			AV21PLFch = DateTime.MinValue;
			AV23FunFicto = "";
			AV24SDTCargoFuncionario = new SdtSDTCargoFuncionario(context);
			AV39Cond = "";
			AV16Cond1 = "";
			AV17Cond2 = "";
			AV18Cond3 = "";
			AV54FunAValF = DateTime.MinValue;
			AV56FunAValor = "";
			AV40FunATipo = "";
			scmdbuf = "";
			P006R2_A310ParParamet = new string[] {""} ;
			P006R2_A309ParTabla = new string[] {""} ;
			P006R2_A15ParValorNu = new decimal[1] ;
			P006R2_A311ParIndice = new short[1] ;
			A310ParParamet = "";
			A309ParTabla = "";
			AV37Valor = "";
			AV30FechaDesde = DateTime.MinValue;
			AV31FechaHasta = DateTime.MinValue;
			AV32AlfaNumericoDesde = "";
			AV33AlfaNumericoHasta = "";
			AV38c = "";
			AV25FunActEgr = "";
			AV29GHId = "";
			AV41SDTFunAtributos = new GXBaseCollection<SdtSDTFunAtributos_SDTFunAtributosItem>( context, "SDTFunAtributosItem", "GenteAGv2");
			AV42SDTFunTributosItem = new SdtSDTFunAtributos_SDTFunAtributosItem(context);
			P006R3_A81FunId = new int[1] ;
			P006R3_A527FunFicto = new string[] {""} ;
			P006R3_n527FunFicto = new bool[] {false} ;
			P006R3_A118FunActEgr = new string[] {""} ;
			P006R3_n118FunActEgr = new bool[] {false} ;
			P006R3_A522LocId = new short[1] ;
			P006R3_n522LocId = new bool[] {false} ;
			P006R3_A520HorTraId = new short[1] ;
			P006R3_n520HorTraId = new bool[] {false} ;
			P006R3_A524CobId = new short[1] ;
			P006R3_n524CobId = new bool[] {false} ;
			P006R3_A395GHId = new string[] {""} ;
			P006R3_n395GHId = new bool[] {false} ;
			A527FunFicto = "";
			A118FunActEgr = "";
			A395GHId = "";
			pr_default = new DataStoreProvider(context, new paccesofuncionarios__default(),
				new Object[][] {
					new Object[] {
					P006R2_A310ParParamet, P006R2_A309ParTabla, P006R2_A15ParValorNu, P006R2_A311ParIndice
					}
					, new Object[] {
					P006R3_A81FunId, P006R3_A527FunFicto, P006R3_n527FunFicto, P006R3_A118FunActEgr, P006R3_n118FunActEgr, P006R3_A522LocId, P006R3_n522LocId, P006R3_A520HorTraId, P006R3_n520HorTraId, P006R3_A524CobId,
					P006R3_n524CobId, P006R3_A395GHId, P006R3_n395GHId
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short AV59Opcion_Validacion ;
		private short AV60pCampo ;
		/// <summary>
		/// Result: 2 when the block at position 201 does not start with F, 1 when the checks pass,
		/// 0 otherwise.
		/// </summary>
		private short AV10AccesoOk ;
		private short AV50Condicion1_OK ;
		private short AV51Condicion2_OK ;
		private short AV52Condicion3_OK ;
		private short AV22FunAl ;
		private short AV11Campo1 ;
		private short AV53Opcion_Condicion ;
		/// <summary>
		/// Field code being evaluated; S151 gives 9990–9998 fixed meanings.
		/// </summary>
		private short AV19CampoAux ;
		/// <summary>
		/// Output of S131 and S141: 1 once a term has matched.
		/// </summary>
		private short AV64Condicion_OK ;
		private short AV12Campo2 ;
		private short AV13Campo3 ;
		/// <summary>
		/// Set by S121 to 1 when pCampo appears in cursor 0.
		/// </summary>
		private short AV63EsCampoFiltro ;
		private short AV14Ind ;
		private short AV15PosFin ;
		private short A311ParIndice ;
		/// <summary>
		/// 1 while the current term has seen a colon, which makes it a range.
		/// </summary>
		private short AV36HayDosPuntos ;
		private short AV27HorTraId ;
		private short AV26LocId ;
		private short A522LocId ;
		private short A520HorTraId ;
		private short A524CobId ;
		private short AV28CobId ;
		private int AV8FunId ;
		private int AV58i ;
		private int AV70GXV1 ;
		private int A81FunId ;
		private decimal AV61pFunAValN ;
		private decimal AV55FunAValN ;
		private decimal A15ParValorNu ;
		private decimal AV34NumeroDesde ;
		private decimal AV35NumeroHasta ;
		private string AV57pPermisos ;
		private string AV66pFunATipo ;
		private string AV62pFunAValor ;
		private string AV9Permisos ;
		private string AV23FunFicto ;
		private string AV39Cond ;
		private string AV16Cond1 ;
		private string AV17Cond2 ;
		private string AV18Cond3 ;
		private string AV56FunAValor ;
		private string AV40FunATipo ;
		private string scmdbuf ;
		private string A310ParParamet ;
		private string A309ParTabla ;
		private string AV37Valor ;
		private string AV32AlfaNumericoDesde ;
		private string AV33AlfaNumericoHasta ;
		private string AV38c ;
		private string AV25FunActEgr ;
		private string AV29GHId ;
		private string A527FunFicto ;
		private string A118FunActEgr ;
		private string A395GHId ;
		private DateTime AV65pFunAValF ;
		private DateTime AV21PLFch ;
		private DateTime AV54FunAValF ;
		private DateTime AV30FechaDesde ;
		private DateTime AV31FechaHasta ;
		/// <summary>
		/// Each subroutine sets this to false on entry, and executePrivate checks it after every
		/// call.
		/// </summary>
		private bool returnInSub ;
		private bool n527FunFicto ;
		private bool n118FunActEgr ;
		private bool n522LocId ;
		private bool n520HorTraId ;
		private bool n524CobId ;
		private bool n395GHId ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P006R2_A310ParParamet ;
		private string[] P006R2_A309ParTabla ;
		private decimal[] P006R2_A15ParValorNu ;
		private short[] P006R2_A311ParIndice ;
		private int[] P006R3_A81FunId ;
		private string[] P006R3_A527FunFicto ;
		private bool[] P006R3_n527FunFicto ;
		private string[] P006R3_A118FunActEgr ;
		private bool[] P006R3_n118FunActEgr ;
		private short[] P006R3_A522LocId ;
		private bool[] P006R3_n522LocId ;
		private short[] P006R3_A520HorTraId ;
		private bool[] P006R3_n520HorTraId ;
		private short[] P006R3_A524CobId ;
		private bool[] P006R3_n524CobId ;
		private string[] P006R3_A395GHId ;
		private bool[] P006R3_n395GHId ;
		/// <summary>
		/// Out target that executeUdp passes to execute; it receives the same value that executeUdp
		/// returns.
		/// </summary>
		private short aP8_AccesoOk ;
		private GXBaseCollection<SdtSDTFunAtributos_SDTFunAtributosItem> AV41SDTFunAtributos ;
		private SdtSDTCargoFuncionario AV24SDTCargoFuncionario ;
		private SdtSDTFunAtributos_SDTFunAtributosItem AV42SDTFunTributosItem ;
	}

}
