using System;
using System.Globalization;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs
{
	public class pconvcondicion : GXProcedure
	{
		short A106CamId;
		short AV17iComienzo;
		short AV18iComa;
		short AV19aux;
		short AV20i2puntos;
		string AV22Funcion;
		string A107CamDes;
		string AV23CamTipo;
		string A112CamSumar;
		string AV12InfDetRes;
		string AV24InfNot;
		string AV9where;
		string AV15subCond;
		string AV21or;
		string AV13campo;
		string AV11valor1;
		string AV16valor2;
		string AV10valor;
		string GXt_char1;
		bool returnInSub;
		string AV8InfCondici;
		string A111CamAtribut;
		string aP0_Funcion;
		short aP1_CamId;
		string aP2_CamAtribut;
		string aP3_CamDes;
		string aP4_CamTipo;
		string aP5_CamSumar;
		string aP6_InfDetRes;
		string aP7_InfCondici;
		string aP8_InfNot;
		string aP9_where;

		public pconvcondicion( )
		{
			context = new GeneXus.Application.GxContext();
			#if !NETCORE
			DataStoreUtil.LoadDataStores( context);
			#endif
			IsMain = true;
			context.SetDefaultTheme("GenteagCarmine");
		}

		public pconvcondicion( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref string aP0_Funcion ,
							 ref short aP1_CamId ,
							 ref string aP2_CamAtribut ,
							 ref string aP3_CamDes ,
							 ref string aP4_CamTipo ,
							 ref string aP5_CamSumar ,
							 ref string aP6_InfDetRes ,
							 ref string aP7_InfCondici ,
							 ref string aP8_InfNot ,
							 ref string aP9_where )
		{
			this.AV22Funcion = aP0_Funcion;
			this.A106CamId = aP1_CamId;
			this.A111CamAtribut = aP2_CamAtribut;
			this.A107CamDes = aP3_CamDes;
			this.AV23CamTipo = aP4_CamTipo;
			this.A112CamSumar = aP5_CamSumar;
			this.AV12InfDetRes = aP6_InfDetRes;
			this.AV8InfCondici = aP7_InfCondici;
			this.AV24InfNot = aP8_InfNot;
			this.AV9where = aP9_where;
			initialize();
			executePrivate();
			aP0_Funcion=this.AV22Funcion;
			aP1_CamId=this.A106CamId;
			aP2_CamAtribut=this.A111CamAtribut;
			aP3_CamDes=this.A107CamDes;
			aP4_CamTipo=this.AV23CamTipo;
			aP5_CamSumar=this.A112CamSumar;
			aP6_InfDetRes=this.AV12InfDetRes;
			aP7_InfCondici=this.AV8InfCondici;
			aP8_InfNot=this.AV24InfNot;
			aP9_where=this.AV9where;
		}

		public string executeUdp( ref string aP0_Funcion ,
								  ref short aP1_CamId ,
								  ref string aP2_CamAtribut ,
								  ref string aP3_CamDes ,
								  ref string aP4_CamTipo ,
								  ref string aP5_CamSumar ,
								  ref string aP6_InfDetRes ,
								  ref string aP7_InfCondici ,
								  ref string aP8_InfNot )
		{
			execute(ref aP0_Funcion, ref aP1_CamId, ref aP2_CamAtribut, ref aP3_CamDes, ref aP4_CamTipo, ref aP5_CamSumar, ref aP6_InfDetRes, ref aP7_InfCondici, ref aP8_InfNot, ref aP9_where);
			return AV9where ;
		}

		public void executeSubmit( ref string aP0_Funcion ,
								   ref short aP1_CamId ,
								   ref string aP2_CamAtribut ,
								   ref string aP3_CamDes ,
								   ref string aP4_CamTipo ,
								   ref string aP5_CamSumar ,
								   ref string aP6_InfDetRes ,
								   ref string aP7_InfCondici ,
								   ref string aP8_InfNot ,
								   ref string aP9_where )
		{
			pconvcondicion objpconvcondicion;
			objpconvcondicion = new pconvcondicion();
			objpconvcondicion.AV22Funcion = aP0_Funcion;
			objpconvcondicion.A106CamId = aP1_CamId;
			objpconvcondicion.A111CamAtribut = aP2_CamAtribut;
			objpconvcondicion.A107CamDes = aP3_CamDes;
			objpconvcondicion.AV23CamTipo = aP4_CamTipo;
			objpconvcondicion.A112CamSumar = aP5_CamSumar;
			objpconvcondicion.AV12InfDetRes = aP6_InfDetRes;
			objpconvcondicion.AV8InfCondici = aP7_InfCondici;
			objpconvcondicion.AV24InfNot = aP8_InfNot;
			objpconvcondicion.AV9where = aP9_where;
			objpconvcondicion.context.SetSubmitInitialConfig(context);
			objpconvcondicion.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objpconvcondicion);
			aP0_Funcion=this.AV22Funcion;
			aP1_CamId=this.A106CamId;
			aP2_CamAtribut=this.A111CamAtribut;
			aP3_CamDes=this.A107CamDes;
			aP4_CamTipo=this.AV23CamTipo;
			aP5_CamSumar=this.A112CamSumar;
			aP6_InfDetRes=this.AV12InfDetRes;
			aP7_InfCondici=this.AV8InfCondici;
			aP8_InfNot=this.AV24InfNot;
			aP9_where=this.AV9where;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pconvcondicion)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "PlanCapacitacion", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			AV9where = "";
			if ( A106CamId == 127 )
			{
				AV23CamTipo = "N";
			}
			AV17iComienzo = 1;
			AV18iComa = (short)(StringUtil.StringSearch( AV8InfCondici, ",", AV17iComienzo));
			while ( AV18iComa != 0 )
			{
				AV19aux = (short)(AV18iComa-AV17iComienzo);
				AV15subCond = StringUtil.Substring( AV8InfCondici, AV17iComienzo, AV19aux);
				S111( ) ;
				if ( returnInSub )
				{
					cleanup();
					return;
				}
				AV17iComienzo = (short)(AV18iComa+1);
				AV18iComa = (short)(StringUtil.StringSearch( AV8InfCondici, ",", AV17iComienzo));
			}
			AV19aux = (short)(StringUtil.Len( AV8InfCondici));
			AV15subCond = StringUtil.Substring( AV8InfCondici, AV17iComienzo, AV19aux);
			S111( ) ;
			cleanup();
		}

		protected void S111( )
		{
			/* 'DETERMINA EL CAMPO PARA SWITCH' Routine */
			returnInSub = false;
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9where)) )
			{
				AV21or = "";
			}
			else
			{
				AV21or = " or ";
			}
			if ( StringUtil.StrCmp(AV22Funcion, "W") == 0 )
			{
				AV13campo = A111CamAtribut;
			}
			else
			{
				if ( StringUtil.StrCmp(AV22Funcion, "H") == 0 )
				{
					AV13campo = "sum([" + A107CamDes + "])";
				}
				else
				{
					if ( StringUtil.StrCmp(AV22Funcion, "D") == 0 )
					{
						AV13campo = "[" + A107CamDes + "]";
					}
				}
			}
			AV20i2puntos = (short)(StringUtil.StringSearch( AV15subCond, ":", 1));
			if ( AV20i2puntos != 0 )
			{
				AV19aux = (short)(AV20i2puntos-1);
				AV11valor1 = StringUtil.Substring( AV15subCond, 1, AV19aux);
				AV19aux = (short)(AV20i2puntos+1);
				AV16valor2 = StringUtil.Substring( AV15subCond, AV19aux, 200);
				if ( ( StringUtil.StrCmp(AV11valor1, "") != 0 ) && ( StringUtil.StrCmp(AV16valor2, "") != 0 ) )
				{
					AV10valor = AV11valor1;
					S121() ;
					if (returnInSub) return;
					AV11valor1 = AV10valor;
					AV10valor = AV16valor2;
					S121() ;
					if (returnInSub) return;
					AV9where = AV9where + AV21or + StringUtil.Trim( AV13campo) + " >= " + StringUtil.Trim( AV11valor1);
					AV9where = AV9where + " and " + StringUtil.Trim( AV13campo) + " <= " + StringUtil.Trim( AV10valor);
				}
				else
				{
					if ( ( StringUtil.StrCmp(AV11valor1, "") == 0 ) && ( StringUtil.StrCmp(AV16valor2, "") != 0 ) )
					{
						AV10valor = AV16valor2;
						S121() ;
						if (returnInSub) return;
						AV9where = AV9where + AV21or + StringUtil.Trim( AV13campo) + " <= " + StringUtil.Trim( AV10valor);
					}
					else
					{
						if ( ( StringUtil.StrCmp(AV11valor1, "") != 0 ) && ( StringUtil.StrCmp(AV16valor2, "") == 0 ) )
						{
							AV10valor = AV11valor1;
							S121() ;
							if (returnInSub) return;
							AV9where = AV9where + AV21or + StringUtil.Trim( AV13campo) + " >= " + StringUtil.Trim( AV10valor);
						}
						else
						{
							GX_msglist.addItem("Rango incorrecto \"" + AV15subCond + "\"");
						}
					}
				}
			}
			else
			{
				AV10valor = AV15subCond;
				S121() ;
				if (returnInSub) return;
				if ( StringUtil.StrCmp(AV24InfNot, "C") == 0 )
				{
					GXt_char1 = AV9where;
					new GeneXus.Programs.pbusquizar(context ).execute(  AV10valor, out  GXt_char1) ;
					AV9where = AV9where + AV21or + StringUtil.Trim( AV13campo) + " LIKE" + GXt_char1;
				}
				else
				{
					if ( ( StringUtil.StrCmp(AV24InfNot, "") == 0 ) || ( StringUtil.StrCmp(AV24InfNot, "S") == 0 ) )
					{
						AV9where = AV9where + AV21or + StringUtil.Trim( AV13campo) + " = " + StringUtil.Trim( AV10valor);
					}
				}
			}
		}

		protected void S121( )
		{
			/* 'DA FORMATO AL VALOR SEGUN T' Routine */
			returnInSub = false;
			if ( StringUtil.StrCmp(AV23CamTipo, "N") == 0 )
			{
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV10valor)) )
				{
					AV10valor = "0";
				}
				else if ( ( StringUtil.StrCmp(StringUtil.Upper( StringUtil.Trim( AV10valor)), "NULL") != 0 ) && ( StringUtil.StrCmp(StringUtil.Upper( StringUtil.Trim( AV10valor)), "NOT NULL") != 0 ) )
				{
					decimal numero;
					if ( ! decimal.TryParse( AV10valor, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out numero) )
					{
						GX_msglist.addItem("Valor incorrecto \"" + AV10valor + "\"");
						returnInSub = true;
						return;
					}
					AV10valor = numero.ToString( CultureInfo.InvariantCulture);
				}
			}
			else if ( StringUtil.StrCmp(AV23CamTipo, "C") == 0 || StringUtil.StrCmp(AV23CamTipo, "X") == 0 )
			{
				if ( StringUtil.StrCmp(StringUtil.Upper( AV10valor), "NULL") != 0 )
				{
					if ( StringUtil.StrCmp(StringUtil.Upper( AV10valor), "NOT NULL") != 0 )
					{
						AV10valor = StringUtil.StringReplace( AV10valor, "'", "''");
						if ( StringUtil.StrCmp(AV24InfNot, "C") == 0 )
						{
							AV10valor = "'%" + AV10valor + "%'";
						}
						else
						{
							AV10valor = "'" + AV10valor + "'";
						}
					}
				}
			}
			else if ( StringUtil.StrCmp(AV23CamTipo, "F") == 0 )
			{
				if ( StringUtil.StrCmp(StringUtil.Upper( AV10valor), "NULL") != 0 )
				{
					if ( StringUtil.StrCmp(StringUtil.Upper( AV10valor), "NOT NULL") != 0 )
					{
						if ( String.IsNullOrEmpty(StringUtil.RTrim( AV10valor)) )
						{
							AV10valor = "01/01/1753";
						}
						AV10valor = StringUtil.StringReplace( AV10valor, "'", "''");
						AV10valor = "'" + AV10valor + "'";
					}
				}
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
			AV15subCond = "";
			AV21or = "";
			AV13campo = "";
			AV11valor1 = "";
			AV16valor2 = "";
			AV10valor = "";
			GXt_char1 = "";
			context.Gx_err = 0;
		}

	}

}
