/*
 * Rewrites a SQL text that uses VBA-style functions such as IIF, SWITCH, LEFT$, MID$ and SQR into
 * T-SQL forms such as CASE, SUBSTRING, SQRT and DATEPART. The rewritten text comes back through
 * the same ref parameter, and an error text comes back through the out parameter. One pass over
 * the characters upper-cases everything outside string literals and masks commas and parentheses
 * inside them. Renames, interval-quote stripping and three rewrite loops then work on that copy,
 * and the masked characters are restored last. All state is held in instance fields, so initialize
 * must run before executePrivate.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Db;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Data.SqlTypes;

namespace GeneXus.Programs
{
	public class pconvfuncsaccesstosql : GXProcedure
	{
		public pconvfuncsaccesstosql( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			this.context.SetDefaultTheme("FennovanCarmine");
		}

		public pconvfuncsaccesstosql( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref string aP0_Select ,
		                     out string aP1_error )
		{
			this.AV23Select = aP0_Select;
			this.AV13error = "" ;
			initialize();
			executePrivate();
			aP0_Select=this.AV23Select;
			aP1_error=this.AV13error;
		}

		/// <summary>
		/// Only the error text is returned; the converted SQL comes back through the ref argument.
		/// </summary>
		public string executeUdp( ref string aP0_Select )
		{
			execute(ref aP0_Select, out aP1_error);
			return AV13error ;
		}

		public void executeSubmit( ref string aP0_Select ,
		                           out string aP1_error )
		{
			pconvfuncsaccesstosql objpconvfuncsaccesstosql;
			objpconvfuncsaccesstosql = new pconvfuncsaccesstosql();
			objpconvfuncsaccesstosql.AV23Select = aP0_Select;
			objpconvfuncsaccesstosql.AV13error = "" ;
			objpconvfuncsaccesstosql.context.SetSubmitInitialConfig(context);
			objpconvfuncsaccesstosql.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objpconvfuncsaccesstosql);
			aP0_Select=this.AV23Select;
			aP1_error=this.AV13error;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pconvfuncsaccesstosql)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw ;
			}
		}

		private void executePrivate( )
		{
			AV11comilla = 0 ;
			AV24SelectUpper = "" ;
			// Double quotes become single quotes first, so both kinds of literal go through the
			// same quote tracking. This change is made on the ref value itself, so it is kept even
			// when FIX aborts the run.
			AV23Select = StringUtil.StringReplace( AV23Select, "\"", "'") ;
			AV15i = 1 ;
			while ( AV15i <= StringUtil.Len( AV23Select) )
			{
				AV18letra = StringUtil.Substring( AV23Select, AV15i, 1) ;
				// AV11comilla is 0 outside a literal, 1 inside an ordinary literal, and 2 inside a
				// literal that opens right after DATEADD( or DATEDIFF(. Any quote closes whichever
				// literal is open.
				if ( StringUtil.StrCmp(AV18letra, "'") == 0 )
				{
					if ( AV11comilla != 0 )
					{
						AV11comilla = 0 ;
					}
					else
					{
						// Interval literals such as 'yyyy' are upper-cased like code, so the fixed
						// 'YYYY', 'Q', 'M' and other patterns below can match them; an ordinary
						// literal keeps its case.
						AV11comilla = (short)(( AV24SelectUpper.EndsWith( "DATEADD(") || AV24SelectUpper.EndsWith( "DATEDIFF(") ) ? 2 : 1) ;
					}
					AV24SelectUpper = AV24SelectUpper + AV18letra ;
				}
				else
				{
					if ( AV11comilla == 1 )
					{
						/* A literal's commas and parentheses are set apart from the functions' arguments, and given back at the end. */
						AV24SelectUpper = AV24SelectUpper + StringUtil.StringReplace( StringUtil.StringReplace( StringUtil.StringReplace( AV18letra, ",", "\u0001"), "(", "\u0002"), ")", "\u0003") ;
					}
					else
					{
						// Code outside literals is upper-cased so the function names below match
						// in one spelling; for example, iif( and Iif( both become IIF(.
						AV24SelectUpper = AV24SelectUpper + StringUtil.Upper( AV18letra) ;
					}
				}
				AV15i = (short)(AV15i+1) ;
			}
			AV13error = "" ;
			// Each rename replaces the name and its opening parenthesis and leaves the arguments
			// alone. For example, MONTH(F) becomes DATEPART(mm,F) and MID$(S,2,3) becomes
			// SUBSTRING(S,2,3).
			AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "SQR(", "SQRT(") ;
			AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "INT(", "FLOOR(") ;
			AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "RIGHT$(", "RIGHT(") ;
			AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "MID$(", "SUBSTRING(") ;
			AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DAY(", "DATEPART(dd,") ;
			AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "MONTH(", "DATEPART(mm,") ;
			AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "YEAR(", "DATEPART(yy,") ;
			// The interval argument loses both of its quotes, so DATEADD('M',1,F) becomes
			// DATEADD(M,1,F). 'W' maps to DW and 'H' to HH, while the others keep their letters.
			// Each pattern includes the closing quote, so 'Y' never matches the start of 'YYYY'.
			if ( StringUtil.StringSearch( AV24SelectUpper, "DATEADD(", 1) != 0 )
			{
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEADD('YYYY'", "DATEADD(YYYY") ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEADD('Q'", "DATEADD(Q") ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEADD('M'", "DATEADD(M") ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEADD('Y'", "DATEADD(Y") ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEADD('D'", "DATEADD(D") ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEADD('W'", "DATEADD(DW") ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEADD('WW'", "DATEADD(WW") ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEADD('H'", "DATEADD(HH") ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEADD('N'", "DATEADD(N") ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEADD('S'", "DATEADD(S") ;
			}
			// DATEDIFF gets the same interval mapping as DATEADD.
			if ( StringUtil.StringSearch( AV24SelectUpper, "DATEDIFF(", 1) != 0 )
			{
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEDIFF('YYYY'", "DATEDIFF(YYYY") ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEDIFF('Q'", "DATEDIFF(Q") ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEDIFF('M'", "DATEDIFF(M") ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEDIFF('Y'", "DATEDIFF(Y") ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEDIFF('D'", "DATEDIFF(D") ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEDIFF('W'", "DATEDIFF(DW") ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEDIFF('WW'", "DATEDIFF(WW") ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEDIFF('H'", "DATEDIFF(HH") ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEDIFF('N'", "DATEDIFF(N") ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, "DATEDIFF('S'", "DATEDIFF(S") ;
			}
			// FIX has no rewrite: the run ends with the error text set, and the ref SQL stays as
			// it was after the quote change.
			if ( StringUtil.StringSearch( AV24SelectUpper, "FIX(", 1) != 0 )
			{
				AV13error = "PConvFuncsAccessToSQL: No se soporta la función FIX" ;
				cleanup();
				if (true) return;
			}
			// StringSearch gives a 1-based position, or 0 when the text is absent. Each loop
			// rewrites the leftmost call and searches again until none is left, so an outer call
			// is rewritten before the calls nested in its arguments.
			AV22pos = (short)(StringUtil.StringSearch( AV24SelectUpper, "LEFT$(", 1)) ;
			while ( AV22pos != 0 )
			{
				// Scanning starts at the first character after the six-character LEFT$( prefix.
				AV9com = (short)(AV22pos+6) ;
				AV10comas = 0 ;
				AV21parentesis = 0 ;
				AV27Recto = 0 ;
				AV25string = "" ;
				AV17largo = "" ;
				AV15i = AV9com ;
				while ( AV15i <= StringUtil.Len( AV24SelectUpper) )
				{
					AV8caracter = StringUtil.Substring( AV24SelectUpper, AV15i, 1) ;
					// AV21parentesis drops by one at each ( and rises by one at each ), so it is
					// back to 0 once a nested call closes. A ) seen while it is 0 is the call's
					// own closing parenthesis.
					if ( ( StringUtil.StrCmp(AV8caracter, ")") == 0 ) && ( AV21parentesis == 0 ) )
					{
						if (true) break;
					}
					// Only a comma at depth 0 and outside [ ] brackets separates arguments. Commas
					// inside nested calls or bracketed names stay as text, and commas inside
					// ordinary literals were masked earlier.
					if ( ( StringUtil.StrCmp(AV8caracter, ",") == 0 ) && ( AV21parentesis == 0 ) && ( AV27Recto == 0 ) )
					{
						AV10comas = (short)(AV10comas+1) ;
					}
					else
					{
						if ( StringUtil.StrCmp(AV8caracter, "(") == 0 )
						{
							AV21parentesis = (short)(AV21parentesis-1) ;
						}
						else
						{
							if ( StringUtil.StrCmp(AV8caracter, ")") == 0 )
							{
								AV21parentesis = (short)(AV21parentesis+1) ;
							}
							else
							{
								if ( StringUtil.StrCmp(AV8caracter, "[") == 0 )
								{
									AV27Recto = (short)(AV27Recto-1) ;
								}
								else
								{
									if ( StringUtil.StrCmp(AV8caracter, "]") == 0 )
									{
										AV27Recto = (short)(AV27Recto+1) ;
									}
								}
							}
						}
						// Text before the top-level comma is the string argument; text after it is
						// the length.
						if ( AV10comas == 0 )
						{
							AV25string = AV25string + AV8caracter ;
						}
						else
						{
							AV17largo = AV17largo + AV8caracter ;
						}
					}
					AV15i = (short)(AV15i+1) ;
				}
				// The call is rebuilt from its parts and replaced wherever it occurs. For example,
				// LEFT$(NOMBRE,3) becomes SUBSTRING(NOMBRE,1,3) with a space in front.
				AV20original = "LEFT$(" + AV25string + "," + AV17largo + ")" ;
				AV19nuevo = " SUBSTRING(" + AV25string + ",1," + AV17largo + ")" ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, AV20original, AV19nuevo) ;
				AV22pos = (short)(StringUtil.StringSearch( AV24SelectUpper, "LEFT$(", 1)) ;
			}
			AV22pos = (short)(StringUtil.StringSearch( AV24SelectUpper, "IIF(", 1)) ;
			while ( AV22pos != 0 )
			{
				AV10comas = 0 ;
				AV12condicion = "" ;
				AV26truepart = "" ;
				AV14falsepart = "" ;
				// Scanning starts after the four-character IIF( prefix. The same depth and bracket
				// counting as for LEFT$ splits the condition, true part and false part at the
				// first two top-level commas.
				AV9com = (short)(AV22pos+4) ;
				AV21parentesis = 0 ;
				AV27Recto = 0 ;
				AV15i = AV9com ;
				while ( AV15i <= StringUtil.Len( AV24SelectUpper) )
				{
					AV8caracter = StringUtil.Substring( AV24SelectUpper, AV15i, 1) ;
					if ( ( StringUtil.StrCmp(AV8caracter, ")") == 0 ) && ( AV21parentesis == 0 ) )
					{
						if (true) break;
					}
					if ( ( StringUtil.StrCmp(AV8caracter, ",") == 0 ) && ( AV21parentesis == 0 ) && ( AV27Recto == 0 ) )
					{
						AV10comas = (short)(AV10comas+1) ;
					}
					else
					{
						if ( StringUtil.StrCmp(AV8caracter, "(") == 0 )
						{
							AV21parentesis = (short)(AV21parentesis-1) ;
						}
						else
						{
							if ( StringUtil.StrCmp(AV8caracter, ")") == 0 )
							{
								AV21parentesis = (short)(AV21parentesis+1) ;
							}
							else
							{
								if ( StringUtil.StrCmp(AV8caracter, "[") == 0 )
								{
									AV27Recto = (short)(AV27Recto-1) ;
								}
								else
								{
									if ( StringUtil.StrCmp(AV8caracter, "]") == 0 )
									{
										AV27Recto = (short)(AV27Recto+1) ;
									}
								}
							}
						}
						if ( AV10comas == 0 )
						{
							AV12condicion = AV12condicion + AV8caracter ;
						}
						else
						{
							if ( AV10comas == 1 )
							{
								AV26truepart = AV26truepart + AV8caracter ;
							}
							else
							{
								if ( AV10comas == 2 )
								{
									AV14falsepart = AV14falsepart + AV8caracter ;
								}
							}
						}
					}
					AV15i = (short)(AV15i+1) ;
				}
				// For example, IIF(A>0,'S','N') becomes CASE WHEN A>0 THEN 'S' ELSE 'N' END
				// followed by a space.
				AV20original = "IIF(" + AV12condicion + "," + AV26truepart + "," + AV14falsepart + ")" ;
				AV19nuevo = "CASE WHEN " + AV12condicion + " THEN " + AV26truepart + " ELSE " + AV14falsepart + " END " ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, AV20original, AV19nuevo) ;
				AV22pos = (short)(StringUtil.StringSearch( AV24SelectUpper, "IIF(", 1)) ;
			}
			AV22pos = (short)(StringUtil.StringSearch( AV24SelectUpper, "SWITCH(", 1)) ;
			while ( AV22pos != 0 )
			{
				AV10comas = 0 ;
				AV12condicion = "" ;
				AV26truepart = "" ;
				AV20original = "" ;
				AV19nuevo = " CASE" ;
				AV21parentesis = 0 ;
				// Scanning starts after the seven-character SWITCH( prefix.
				AV9com = (short)(AV22pos+7) ;
				AV15i = AV9com ;
				while ( AV15i <= StringUtil.Len( AV24SelectUpper) )
				{
					AV8caracter = StringUtil.Substring( AV24SelectUpper, AV15i, 1) ;
					// A top-level comma or ) ends a part. The first one ends a condition. The
					// second ends its value, adds the pair to both the rebuilt original and the
					// CASE text, and resets for the next pair; a ) that ends a value also ends the
					// call.
					if ( ( ( StringUtil.StrCmp(AV8caracter, ",") == 0 ) || ( StringUtil.StrCmp(AV8caracter, ")") == 0 ) ) && ( AV21parentesis == 0 ) && ( AV27Recto == 0 ) )
					{
						if ( AV10comas == 0 )
						{
							AV10comas = 1 ;
						}
						else
						{
							// Pairs in the rebuilt original are joined by commas, so it matches
							// the call's text as it appears in the string.
							if ( StringUtil.StrCmp(AV20original, "") != 0 )
							{
								AV20original = AV20original + "," ;
							}
							AV20original = AV20original + AV12condicion + "," + AV26truepart ;
							AV19nuevo = AV19nuevo + " WHEN " + AV12condicion + " THEN " + AV26truepart ;
							AV10comas = 0 ;
							AV12condicion = "" ;
							AV26truepart = "" ;
							if ( ( StringUtil.StrCmp(AV8caracter, ")") == 0 ) && ( AV21parentesis == 0 ) )
							{
								if (true) break;
							}
						}
					}
					else
					{
						if ( StringUtil.StrCmp(AV8caracter, "(") == 0 )
						{
							AV21parentesis = (short)(AV21parentesis-1) ;
						}
						else
						{
							if ( StringUtil.StrCmp(AV8caracter, ")") == 0 )
							{
								AV21parentesis = (short)(AV21parentesis+1) ;
							}
							else
							{
								if ( StringUtil.StrCmp(AV8caracter, "[") == 0 )
								{
									AV27Recto = (short)(AV27Recto-1) ;
								}
								else
								{
									if ( StringUtil.StrCmp(AV8caracter, "]") == 0 )
									{
										AV27Recto = (short)(AV27Recto+1) ;
									}
								}
							}
						}
						if ( AV10comas == 0 )
						{
							AV12condicion = AV12condicion + AV8caracter ;
						}
						else
						{
							if ( AV10comas == 1 )
							{
								AV26truepart = AV26truepart + AV8caracter ;
							}
						}
					}
					AV15i = (short)(AV15i+1) ;
				}
				// For example, SWITCH(A=1,'X',A=2,'Y') becomes CASE WHEN A=1 THEN 'X' WHEN A=2
				// THEN 'Y' END with a space on each side.
				AV20original = "SWITCH(" + AV20original + ")" ;
				AV19nuevo = AV19nuevo + " END " ;
				AV24SelectUpper = StringUtil.StringReplace( AV24SelectUpper, AV20original, AV19nuevo) ;
				AV22pos = (short)(StringUtil.StringSearch( AV24SelectUpper, "SWITCH(", 1)) ;
			}
			// The masked characters are restored only after all argument splitting, so commas and
			// parentheses inside literals never split arguments or count toward depth.
			AV24SelectUpper = StringUtil.StringReplace( StringUtil.StringReplace( StringUtil.StringReplace( AV24SelectUpper, "\u0001", ","), "\u0002", "("), "\u0003", ")") ;
			// The converted text is copied back into the ref value only on this path.
			AV23Select = AV24SelectUpper ;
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
			AV13error = "" ;
			AV24SelectUpper = "" ;
			AV18letra = "" ;
			AV25string = "" ;
			AV17largo = "" ;
			AV8caracter = "" ;
			AV20original = "" ;
			AV19nuevo = "" ;
			AV12condicion = "" ;
			AV26truepart = "" ;
			AV14falsepart = "" ;
			context.Gx_err = 0 ;
		}

		private short AV11comilla ;
		private short AV15i ;
		private short AV22pos ;
		private short AV9com ;
		private short AV10comas ;
		private short AV21parentesis ;
		/// <summary>
		/// AV27Recto counts [ as -1 and ] as +1, so it is nonzero inside a bracketed name.
		/// </summary>
		private short AV27Recto ;
		private string AV23Select ;
		private string AV13error ;
		private string AV24SelectUpper ;
		private string AV18letra ;
		private string AV25string ;
		private string AV17largo ;
		private string AV8caracter ;
		private string AV20original ;
		private string AV19nuevo ;
		private string AV12condicion ;
		private string AV26truepart ;
		private string AV14falsepart ;
		private string aP0_Select ;
		private string aP1_error ;
	}

}
