/*
 * Supplies SQL Server data access as a table of 34 numbered cursors over the Configur, Informe,
 * Informe1, Informe2, Informe3, Campos and FunAtrib tables and a #GenInf01 temporary table.
 * getCursors first makes cursorDefinitions fill the shared static def array once, then wraps each
 * definition in a cursor object whose position in the returned array is its cursor number. Two of
 * the cursors run UPDATE statements and the rest run SELECTs. getResults takes the same number and
 * copies the current row's columns into one-element typed buffers, so a SELECT's column order, its
 * case in getResults and the caller's buffer layout have to change together.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs
{
	/// <summary>
	/// Implements IDataStoreHelper on top of DataStoreHelperBase and declares no instance fields,
	/// so every instance works from the one static definition table.
	/// </summary>
	public class pwelteto__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Builds a new array of cursor objects on each call, but the definitions behind them come
		/// from the static def table, so only the wrappers are new. Position i wraps def[i].
		/// Positions 21 and 30 are UpdateCursor, matching the two definitions that hold UPDATE
		/// statements; every other position is a ForEachCursor over a SELECT.
		/// </summary>
		public ICursor[] getCursors( )
		{
			// Has to run first, because def stays null until the first call and indexing it before
			// then would throw a NullReferenceException.
			cursorDefinitions();
			// This order is the numbering that getResults relies on. Removing the entry at
			// position 5, for example, would move the FunAtrib SELECT from 22 to 21, where
			// getResults has no case, so its rows would never be copied.
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new ForEachCursor(def[2])
				,new ForEachCursor(def[3])
				,new ForEachCursor(def[4])
				,new ForEachCursor(def[5])
				,new ForEachCursor(def[6])
				,new ForEachCursor(def[7])
				,new ForEachCursor(def[8])
				,new ForEachCursor(def[9])
				,new ForEachCursor(def[10])
				,new ForEachCursor(def[11])
				,new ForEachCursor(def[12])
				,new ForEachCursor(def[13])
				,new ForEachCursor(def[14])
				,new ForEachCursor(def[15])
				,new ForEachCursor(def[16])
				,new ForEachCursor(def[17])
				,new ForEachCursor(def[18])
				,new ForEachCursor(def[19])
				,new ForEachCursor(def[20])
				,new UpdateCursor(def[21])
				,new ForEachCursor(def[22])
				,new ForEachCursor(def[23])
				,new ForEachCursor(def[24])
				,new ForEachCursor(def[25])
				,new ForEachCursor(def[26])
				,new ForEachCursor(def[27])
				,new ForEachCursor(def[28])
				,new ForEachCursor(def[29])
				,new UpdateCursor(def[30])
				,new ForEachCursor(def[31])
				,new ForEachCursor(def[32])
				,new ForEachCursor(def[33])
			};
		}

		/// <summary>
		/// Shared by all instances and filled on first use. Entry i is the definition for cursor
		/// number i, and its name is P008U followed by i + 2; def[8], for example, is P008U10.
		/// </summary>
		private static CursorDef[] def;
		/// <summary>
		/// Creates the parameter lists and the 34 definitions only while def is still null. Later
		/// calls return at once and keep the same definition objects.
		/// </summary>
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// Each prm array is the parameter list for the definition with the same suffix.
				// Each ParDef name matches an @ placeholder in that SQL, and the entries are
				// listed in the order the placeholders appear.
				Object[] prmP008U2;
				Object[] prmP008U3;
				Object[] prmP008U4;
				Object[] prmP008U5;
				Object[] prmP008U6;
				Object[] prmP008U7;
				Object[] prmP008U8;
				Object[] prmP008U9;
				Object[] prmP008U10;
				Object[] prmP008U11;
				Object[] prmP008U12;
				Object[] prmP008U13;
				Object[] prmP008U14;
				Object[] prmP008U15;
				Object[] prmP008U16;
				Object[] prmP008U17;
				Object[] prmP008U18;
				Object[] prmP008U19;
				Object[] prmP008U20;
				Object[] prmP008U21;
				Object[] prmP008U22;
				Object[] prmP008U23;
				Object[] prmP008U24;
				Object[] prmP008U25;
				Object[] prmP008U26;
				Object[] prmP008U27;
				Object[] prmP008U28;
				Object[] prmP008U29;
				Object[] prmP008U30;
				Object[] prmP008U31;
				Object[] prmP008U32;
				Object[] prmP008U33;
				Object[] prmP008U34;
				Object[] prmP008U35;
				// Empty list, because P008U2 reads Configur without a WHERE clause and has nothing
				// to bind; P008U10, P008U24 and P008U25 have empty lists for the same reason.
				prmP008U2 = new Object[] {
				};
				// Report ids are declared as Int16 with 4 digits and field ids as Int16 with 3
				// digits, matching the short slots that getResults fills for InfId and CamId.
				prmP008U3 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0)
				};
				// Belongs to P008U4, which keeps Informe2 rows whose CamId falls in 143–152,
				// 400–499, 600–619, 701–799 or 901–998. The bounds are inclusive, so 152 and 901
				// pass and 999 does not. P008U6 spells out the same five ranges separately for
				// Informe3, so editing one list leaves the other as it was.
				prmP008U4 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0)
				};
				// P008U5 looks up the Informe1 row for one report and one field. P008U7, P008U13,
				// P008U15, P008U19 and P008U21 carry identical SQL and parameter lists, each under
				// its own cursor number, so editing one of them does not change the others.
				prmP008U5 = new Object[] {
				new ParDef("@InfId",GXType.Int16,4,0) ,
				new ParDef("@AV39CamId",GXType.Int16,3,0)
				};
				prmP008U6 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0)
				};
				prmP008U7 = new Object[] {
				new ParDef("@InfId",GXType.Int16,4,0) ,
				new ParDef("@AV39CamId",GXType.Int16,3,0)
				};
				// P008U8 joins Informe1 to Campos for one report but keeps only CamId 600–619 and
				// 701–799, two of the five ranges used by P008U4 and P008U6.
				prmP008U8 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0)
				};
				// P008U9 returns every Informe1 field of the report with its Campos attributes,
				// ordered by InfCorCamp. Its inner join drops any Informe1 row whose CamId has no
				// Campos row.
				prmP008U9 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0)
				};
				// P008U10 counts the rows of #GenInf01. The # prefix makes it a SQL Server local
				// temporary table, so the count only sees that table if it exists on the session
				// that runs this cursor.
				prmP008U10 = new Object[] {
				};
				// P008U11 keeps only the Informe1 fields whose Campos row has CamSumar = 'S'.
				prmP008U11 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0)
				};
				// P008U12 uses a LEFT JOIN, but its WHERE test T2.CamSumar = 'S' is not true for
				// an Informe2 row with no Campos match, since that row's CamSumar is NULL. Only
				// matched rows come back, and P008U14 behaves the same way.
				prmP008U12 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0)
				};
				prmP008U13 = new Object[] {
				new ParDef("@InfId",GXType.Int16,4,0) ,
				new ParDef("@AV39CamId",GXType.Int16,3,0)
				};
				// P008U14 also requires InfCondici <> '' on Informe3. That drops rows with an
				// empty condition, and rows with a NULL condition too, because a comparison with
				// NULL is never true in SQL.
				prmP008U14 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0)
				};
				prmP008U15 = new Object[] {
				new ParDef("@InfId",GXType.Int16,4,0) ,
				new ParDef("@AV39CamId",GXType.Int16,3,0)
				};
				// P008U16 and P008U22 look up one Informe2 row by report and field, the Informe2
				// counterpart of the Informe1 single-row lookups.
				prmP008U16 = new Object[] {
				new ParDef("@InfId",GXType.Int16,4,0) ,
				new ParDef("@AV39CamId",GXType.Int16,3,0)
				};
				// P008U17 and P008U18 differ only in that P008U17 also returns InfSubtot, so their
				// getResults cases 15 and 16 differ by two trailing slots.
				prmP008U17 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0)
				};
				prmP008U18 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0)
				};
				prmP008U19 = new Object[] {
				new ParDef("@InfId",GXType.Int16,4,0) ,
				new ParDef("@AV39CamId",GXType.Int16,3,0)
				};
				// P008U20 is P008U14 without the CamSumar filter: it returns every Informe3 row of
				// the report with a non-empty condition, in a different column order.
				prmP008U20 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0)
				};
				prmP008U21 = new Object[] {
				new ParDef("@InfId",GXType.Int16,4,0) ,
				new ParDef("@AV39CamId",GXType.Int16,3,0)
				};
				prmP008U22 = new Object[] {
				new ParDef("@InfId",GXType.Int16,4,0) ,
				new ParDef("@AV39CamId",GXType.Int16,3,0)
				};
				// P008U23 adds 1 to the report row's InfCanEmis in the database itself. It runs as
				// UpdateCursor 21 and returns no row, and each execution adds another 1.
				prmP008U23 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0)
				};
				// P008U24 and P008U25 read every row of FunAtrib and Configur respectively,
				// ordered by their id columns.
				prmP008U24 = new Object[] {
				};
				prmP008U25 = new Object[] {
				};
				// P008U26 lists the report's Informe2 rows with InfSubtot and CamId, in InfCorClas
				// order.
				prmP008U26 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0)
				};
				prmP008U27 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0)
				};
				// From here on, CamId is bound as a nullable parameter, unlike the @AV39CamId
				// lists above. P008U28, P008U30 and P008U31 use it as a lookup key, and a NULL
				// value matches no row, because = NULL is never true.
				prmP008U28 = new Object[] {
				new ParDef("@InfId",GXType.Int16,4,0) ,
				new ParDef("@CamId",GXType.Int16,3,0){Nullable=true}
				};
				// P008U29 is the only SELECT that reads Informe3 WITH (UPDLOCK), so the rows it
				// reads stay update-locked until the transaction ends. Its definition also leaves
				// out GX_MASKLOOPLOCK and sets two flags that the other SELECTs leave false. It
				// returns InfId and InfCorFilt, the columns that P008U32 matches on.
				prmP008U29 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0)
				};
				prmP008U30 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0) ,
				new ParDef("@CamId",GXType.Int16,3,0){Nullable=true}
				};
				prmP008U31 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0) ,
				new ParDef("@CamId",GXType.Int16,3,0){Nullable=true}
				};
				// The two SET values come first, in placeholder order. InfCondici (up to 200
				// characters, the same size getResults reads) and InfNot (one character) accept
				// NULL. InfId and InfCorFilt select the Informe3 rows to update, and a pair that
				// matches no row updates nothing.
				prmP008U32 = new Object[] {
				new ParDef("@InfCondici",GXType.NVarChar,200,0){Nullable=true} ,
				new ParDef("@InfNot",GXType.NChar,1,0){Nullable=true} ,
				new ParDef("@InfId",GXType.Int16,4,0) ,
				new ParDef("@InfCorFilt",GXType.Int16,4,0)
				};
				// P008U33 and P008U35 hold the same SQL and are read by the identical cases 31 and
				// 33. P008U34 has P008U17's columns in a different order, so its buffer layout
				// differs from case 15.
				prmP008U33 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0)
				};
				prmP008U34 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0)
				};
				prmP008U35 = new Object[] {
				new ParDef("@AV137SDTWelteTos__Infid",GXType.Int16,4,0)
				};
				// Definitions are listed in cursor-number order. SELECT entries pass the SQL, an
				// error mask, this helper, the parameter list, a count of 100 or 1 and cache OFF;
				// the single-key lookups and the COUNT use 1 and a final true. UPDATE entries use
				// the shorter form with only the name, SQL, mask and parameters. Every read except
				// P008U29 hints NOLOCK, so it takes no shared locks and may see uncommitted data.
				def= new CursorDef[] {
					new CursorDef("P008U2", "SELECT [CfEmpresa], [CfId] FROM [Configur] WITH (NOLOCK) ORDER BY [CfId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U2,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U3", "SELECT [InfId], [InfDetRes], [InfAltFila] FROM [Informe] WITH (NOLOCK) WHERE [InfId] = @AV137SDTWelteTos__Infid ORDER BY [InfId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U3,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P008U4", "SELECT [InfId], [CamId], [InfCorClas] FROM [Informe2] WITH (NOLOCK) WHERE ([InfId] = @AV137SDTWelteTos__Infid) AND (([CamId] >= 143 and [CamId] <= 152) or ([CamId] >= 400 and [CamId] <= 499) or ([CamId] >= 600 and [CamId] <= 619) or ([CamId] >= 701 and [CamId] <= 799) or ([CamId] >= 901 and [CamId] <= 998)) ORDER BY [InfId], [InfCorClas] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U4,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U5", "SELECT [InfId], [CamId], [InfCorCamp] FROM [Informe1] WITH (NOLOCK) WHERE [InfId] = @InfId and [CamId] = @AV39CamId ORDER BY [InfId], [InfCorCamp] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U5,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P008U6", "SELECT [InfId], [CamId], [InfCorFilt] FROM [Informe3] WITH (NOLOCK) WHERE ([InfId] = @AV137SDTWelteTos__Infid) AND (([CamId] >= 143 and [CamId] <= 152) or ([CamId] >= 400 and [CamId] <= 499) or ([CamId] >= 600 and [CamId] <= 619) or ([CamId] >= 701 and [CamId] <= 799) or ([CamId] >= 901 and [CamId] <= 998)) ORDER BY [InfId], [InfCorFilt] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U6,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U7", "SELECT [InfId], [CamId], [InfCorCamp] FROM [Informe1] WITH (NOLOCK) WHERE [InfId] = @InfId and [CamId] = @AV39CamId ORDER BY [InfId], [InfCorCamp] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U7,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P008U8", "SELECT T1.[InfId], T1.[CamId], T1.[InfCorCamp], T2.[CamDes] FROM ([Informe1] T1 WITH (NOLOCK) INNER JOIN [Campos] T2 WITH (NOLOCK) ON T2.[CamId] = T1.[CamId]) WHERE (T1.[InfId] = @AV137SDTWelteTos__Infid) AND ((T1.[CamId] >= 600 and T1.[CamId] <= 619) or (T1.[CamId] >= 701 and T1.[CamId] <= 799)) ORDER BY T1.[InfId], T1.[InfCorCamp] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U8,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U9", "SELECT T1.[InfId], T2.[CamPLEdici], T1.[CamId], T2.[CamDes], T2.[CamTabla], T2.[CamAtribut], T2.[CamSumar], T1.[InfAncho], T1.[InfCorCamp] FROM ([Informe1] T1 WITH (NOLOCK) INNER JOIN [Campos] T2 WITH (NOLOCK) ON T2.[CamId] = T1.[CamId]) WHERE T1.[InfId] = @AV137SDTWelteTos__Infid ORDER BY T1.[InfId], T1.[InfCorCamp] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U9,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U10", "SELECT COUNT(*) FROM [#GenInf01] WITH (NOLOCK) ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U10,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P008U11", "SELECT T1.[InfId], T2.[CamSumar], T1.[InfCorCamp], T1.[CamId], T2.[CamDes] FROM ([Informe1] T1 WITH (NOLOCK) INNER JOIN [Campos] T2 WITH (NOLOCK) ON T2.[CamId] = T1.[CamId]) WHERE (T1.[InfId] = @AV137SDTWelteTos__Infid) AND (T2.[CamSumar] = 'S') ORDER BY T1.[InfId], T1.[InfCorCamp] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U11,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U12", "SELECT T1.[InfId], T2.[CamSumar], T1.[InfCorClas], T1.[CamId], T2.[CamDes] FROM ([Informe2] T1 WITH (NOLOCK) LEFT JOIN [Campos] T2 WITH (NOLOCK) ON T2.[CamId] = T1.[CamId]) WHERE (T1.[InfId] = @AV137SDTWelteTos__Infid) AND (T2.[CamSumar] = 'S') ORDER BY T1.[InfId], T1.[InfCorClas] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U12,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U13", "SELECT [InfId], [CamId], [InfCorCamp] FROM [Informe1] WITH (NOLOCK) WHERE [InfId] = @InfId and [CamId] = @AV39CamId ORDER BY [InfId], [InfCorCamp] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U13,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P008U14", "SELECT T1.[InfId], T1.[InfCondici], T2.[CamSumar], T1.[InfCorFilt], T1.[CamId], T2.[CamDes] FROM ([Informe3] T1 WITH (NOLOCK) LEFT JOIN [Campos] T2 WITH (NOLOCK) ON T2.[CamId] = T1.[CamId]) WHERE (T1.[InfId] = @AV137SDTWelteTos__Infid) AND (T2.[CamSumar] = 'S') AND (T1.[InfCondici] <> '') ORDER BY T1.[InfId], T1.[InfCorFilt] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U14,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U15", "SELECT [InfId], [CamId], [InfCorCamp] FROM [Informe1] WITH (NOLOCK) WHERE [InfId] = @InfId and [CamId] = @AV39CamId ORDER BY [InfId], [InfCorCamp] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U15,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P008U16", "SELECT [InfId], [CamId], [InfCorClas] FROM [Informe2] WITH (NOLOCK) WHERE [InfId] = @InfId and [CamId] = @AV39CamId ORDER BY [InfId], [InfCorClas] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U16,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P008U17", "SELECT T1.[InfId], T1.[InfCorClas], T1.[CamId], T2.[CamDes], T1.[InfSubtot] FROM ([Informe2] T1 WITH (NOLOCK) LEFT JOIN [Campos] T2 WITH (NOLOCK) ON T2.[CamId] = T1.[CamId]) WHERE T1.[InfId] = @AV137SDTWelteTos__Infid ORDER BY T1.[InfId], T1.[InfCorClas] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U17,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U18", "SELECT T1.[InfId], T1.[InfCorClas], T1.[CamId], T2.[CamDes] FROM ([Informe2] T1 WITH (NOLOCK) LEFT JOIN [Campos] T2 WITH (NOLOCK) ON T2.[CamId] = T1.[CamId]) WHERE T1.[InfId] = @AV137SDTWelteTos__Infid ORDER BY T1.[InfId], T1.[InfCorClas] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U18,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U19", "SELECT [InfId], [CamId], [InfCorCamp] FROM [Informe1] WITH (NOLOCK) WHERE [InfId] = @InfId and [CamId] = @AV39CamId ORDER BY [InfId], [InfCorCamp] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U19,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P008U20", "SELECT T1.[InfId], T1.[InfCondici], T1.[InfCorFilt], T1.[CamId], T2.[CamSumar], T2.[CamDes] FROM ([Informe3] T1 WITH (NOLOCK) LEFT JOIN [Campos] T2 WITH (NOLOCK) ON T2.[CamId] = T1.[CamId]) WHERE (T1.[InfId] = @AV137SDTWelteTos__Infid) AND (T1.[InfCondici] <> '') ORDER BY T1.[InfId], T1.[InfCorFilt] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U20,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U21", "SELECT [InfId], [CamId], [InfCorCamp] FROM [Informe1] WITH (NOLOCK) WHERE [InfId] = @InfId and [CamId] = @AV39CamId ORDER BY [InfId], [InfCorCamp] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U21,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P008U22", "SELECT [InfId], [CamId], [InfCorClas] FROM [Informe2] WITH (NOLOCK) WHERE [InfId] = @InfId and [CamId] = @AV39CamId ORDER BY [InfId], [InfCorClas] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U22,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P008U23", "UPDATE [Informe] SET [InfCanEmis]=[InfCanEmis] + 1  WHERE [InfId] = @AV137SDTWelteTos__Infid", GxErrorMask.GX_NOMASK,prmP008U23)
					,new CursorDef("P008U24", "SELECT [FunATabla], [FunACod], [FunAId] FROM [FunAtrib] WITH (NOLOCK) ORDER BY [FunAId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U24,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U25", "SELECT [CfBSE8], [CfBSE7], [CfBSE6], [CfBSE5], [CfBSE4], [CfBSE3], [CfBSE2], [CfBSE1], [CfId] FROM [Configur] WITH (NOLOCK) ORDER BY [CfId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U25,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U26", "SELECT [InfId], [InfSubtot], [CamId], [InfCorClas] FROM [Informe2] WITH (NOLOCK) WHERE [InfId] = @AV137SDTWelteTos__Infid ORDER BY [InfId], [InfCorClas] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U26,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U27", "SELECT T1.[CamId], T1.[InfId], T1.[InfSubtot], T2.[CamAtribut], T2.[CamDes], T2.[CamSumar], T2.[CamTabla], T1.[InfCorClas] FROM ([Informe2] T1 WITH (NOLOCK) LEFT JOIN [Campos] T2 WITH (NOLOCK) ON T2.[CamId] = T1.[CamId]) WHERE T1.[InfId] = @AV137SDTWelteTos__Infid ORDER BY T1.[InfId], T1.[InfCorClas] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U27,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U28", "SELECT [InfId], [CamId], [InfCorCamp] FROM [Informe1] WITH (NOLOCK) WHERE [InfId] = @InfId and [CamId] = @CamId ORDER BY [InfId], [InfCorCamp] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U28,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U29", "SELECT T1.[CamId], T1.[InfId], T1.[InfCorFilt], T2.[CamAtribut], T2.[CamDes], T1.[InfFijoEmi], T1.[InfCondici], T1.[InfNot], T2.[CamSumar], T2.[CamTipo], T2.[CamTabla] FROM ([Informe3] T1 WITH (UPDLOCK) LEFT JOIN [Campos] T2 WITH (NOLOCK) ON T2.[CamId] = T1.[CamId]) WHERE T1.[InfId] = @AV137SDTWelteTos__Infid ORDER BY T1.[InfId], T1.[InfCorFilt] ",true, GxErrorMask.GX_NOMASK, false, this,prmP008U29,100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P008U30", "SELECT [CamId], [InfId], [InfCorCamp] FROM [Informe1] WITH (NOLOCK) WHERE [InfId] = @AV137SDTWelteTos__Infid and [CamId] = @CamId ORDER BY [InfId], [InfCorCamp] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U30,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U31", "SELECT [CamId], [InfId], [InfCorClas] FROM [Informe2] WITH (NOLOCK) WHERE [InfId] = @AV137SDTWelteTos__Infid and [CamId] = @CamId ORDER BY [InfId], [InfCorClas] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U31,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U32", "UPDATE [Informe3] SET [InfCondici]=@InfCondici, [InfNot]=@InfNot  WHERE [InfId] = @InfId AND [InfCorFilt] = @InfCorFilt", GxErrorMask.GX_NOMASK,prmP008U32)
					,new CursorDef("P008U33", "SELECT T2.[CamSumar], T1.[InfId], T1.[InfCorCamp], T1.[CamId], T2.[CamDes] FROM ([Informe1] T1 WITH (NOLOCK) INNER JOIN [Campos] T2 WITH (NOLOCK) ON T2.[CamId] = T1.[CamId]) WHERE T1.[InfId] = @AV137SDTWelteTos__Infid ORDER BY T1.[InfId], T1.[InfCorCamp] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U33,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U34", "SELECT T1.[CamId], T1.[InfCorClas], T1.[InfId], T2.[CamDes], T1.[InfSubtot] FROM ([Informe2] T1 WITH (NOLOCK) LEFT JOIN [Campos] T2 WITH (NOLOCK) ON T2.[CamId] = T1.[CamId]) WHERE T1.[InfId] = @AV137SDTWelteTos__Infid ORDER BY T1.[InfId], T1.[InfCorClas] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U34,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P008U35", "SELECT T2.[CamSumar], T1.[InfId], T1.[InfCorCamp], T1.[CamId], T2.[CamDes] FROM ([Informe1] T1 WITH (NOLOCK) INNER JOIN [Campos] T2 WITH (NOLOCK) ON T2.[CamId] = T1.[CamId]) WHERE T1.[InfId] = @AV137SDTWelteTos__Infid ORDER BY T1.[InfId], T1.[InfCorCamp] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008U35,100, GxCacheFrequency.OFF ,false,false )
				};
			}
		}

		/// <summary>
		/// Copies the current row of the given cursor into buf. Each slot is a one-element array of
		/// the column's C# type, and a column read as nullable is followed by a slot holding its
		/// wasNull flag, so n columns with k flags fill n + k slots. Case 7 (P008U9), for example,
		/// fills slots 0 to 13 from nine columns, five of them flagged. Column numbers are 1-based
		/// positions in the SELECT list, so reordering a SELECT without changing its case reads the
		/// wrong columns.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Numbers 21 and 30 have no case because those cursors are UPDATEs that return no
			// rows. Any number without a case also falls through and leaves buf unchanged.
			switch ( cursor )
			{
				// P008U2: CfEmpresa is read as up to 50 characters with its null flag, then CfId.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 50);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((short[]) buf[2])[0] = rslt.getShort(2);
					return;
				// P008U3: InfDetRes is read as one character and InfAltFila as a decimal, with no
				// null flag for either.
				case 1 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((string[]) buf[1])[0] = rslt.getString(2, 1);
					((decimal[]) buf[2])[0] = rslt.getDecimal(3);
					return;
				// P008U4: Informe2's CamId gets a null flag in slot 2, while the Informe1 lookups
				// such as case 3 read CamId without one.
				case 2 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((short[]) buf[3])[0] = rslt.getShort(3);
					return;
				case 3 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((short[]) buf[2])[0] = rslt.getShort(3);
					return;
				case 4 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((short[]) buf[3])[0] = rslt.getShort(3);
					return;
				// P008U6: same layout as case 2, with Informe3's InfCorFilt in slot 3.
				case 5 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((short[]) buf[2])[0] = rslt.getShort(3);
					return;
				// P008U8: CamDes comes from Campos and is read as 30 characters, with its null
				// flag in slot 4.
				case 6 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((short[]) buf[2])[0] = rslt.getShort(3);
					((string[]) buf[3])[0] = rslt.getString(4, 30);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					return;
				// P008U9: CamAtribut is read as an unbounded varchar into slot 8, InfAncho as a
				// decimal into slot 12, and InfCorCamp last into slot 13.
				case 7 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((string[]) buf[1])[0] = rslt.getString(2, 30);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((short[]) buf[3])[0] = rslt.getShort(3);
					((string[]) buf[4])[0] = rslt.getString(4, 30);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getString(5, 100);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					((string[]) buf[8])[0] = rslt.getVarchar(6);
					((bool[]) buf[9])[0] = rslt.wasNull(6);
					((string[]) buf[10])[0] = rslt.getString(7, 1);
					((bool[]) buf[11])[0] = rslt.wasNull(7);
					((decimal[]) buf[12])[0] = rslt.getDecimal(8);
					((short[]) buf[13])[0] = rslt.getShort(9);
					return;
				// P008U10: the single COUNT(*) value is read into a long slot.
				case 8 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					return;
				// P008U11 and case 10 (P008U12) read the same five columns. Case 10 also flags
				// Informe2's CamId, which moves CamDes to slot 6.
				case 9 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((string[]) buf[1])[0] = rslt.getString(2, 1);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((short[]) buf[3])[0] = rslt.getShort(3);
					((short[]) buf[4])[0] = rslt.getShort(4);
					((string[]) buf[5])[0] = rslt.getString(5, 30);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					return;
				case 10 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((string[]) buf[1])[0] = rslt.getString(2, 1);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((short[]) buf[3])[0] = rslt.getShort(3);
					((short[]) buf[4])[0] = rslt.getShort(4);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getString(5, 30);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					return;
				case 11 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((short[]) buf[2])[0] = rslt.getShort(3);
					return;
				// P008U14: InfCondici is read as up to 200 characters, the same size as the
				// NVarChar parameter of P008U32.
				case 12 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((string[]) buf[1])[0] = rslt.getString(2, 200);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((string[]) buf[3])[0] = rslt.getString(3, 1);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((short[]) buf[5])[0] = rslt.getShort(4);
					((short[]) buf[6])[0] = rslt.getShort(5);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					((string[]) buf[8])[0] = rslt.getString(6, 30);
					((bool[]) buf[9])[0] = rslt.wasNull(6);
					return;
				case 13 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((short[]) buf[2])[0] = rslt.getShort(3);
					return;
				case 14 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((short[]) buf[3])[0] = rslt.getShort(3);
					return;
				// P008U17: slots 6 and 7 hold InfSubtot and its flag, the only difference from
				// case 16.
				case 15 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((short[]) buf[2])[0] = rslt.getShort(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((string[]) buf[4])[0] = rslt.getString(4, 30);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getString(5, 1);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					return;
				case 16 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((short[]) buf[2])[0] = rslt.getShort(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((string[]) buf[4])[0] = rslt.getString(4, 30);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					return;
				case 17 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((short[]) buf[2])[0] = rslt.getShort(3);
					return;
				// P008U20: CamSumar comes after CamId here, so slots 3 to 7 are in a different
				// order than in case 12.
				case 18 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((string[]) buf[1])[0] = rslt.getString(2, 200);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((short[]) buf[3])[0] = rslt.getShort(3);
					((short[]) buf[4])[0] = rslt.getShort(4);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getString(5, 1);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					((string[]) buf[8])[0] = rslt.getString(6, 30);
					((bool[]) buf[9])[0] = rslt.wasNull(6);
					return;
				case 19 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((short[]) buf[2])[0] = rslt.getShort(3);
					return;
				case 20 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((short[]) buf[3])[0] = rslt.getShort(3);
					return;
				// Case 21 is skipped because it is the UPDATE P008U23. P008U24 reads FunATabla and
				// FunACod as one character each with no null flag, then FunAId.
				case 22 :
					((string[]) buf[0])[0] = rslt.getString(1, 1);
					((string[]) buf[1])[0] = rslt.getString(2, 1);
					((short[]) buf[2])[0] = rslt.getShort(3);
					return;
				// P008U25: the eight CfBSE columns come in reverse order, each read as an int with
				// its flag. CfBSE8 lands in slot 0, CfBSE1 in slot 14 and CfId in slot 16.
				case 23 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((int[]) buf[2])[0] = rslt.getInt(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((int[]) buf[4])[0] = rslt.getInt(3);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((int[]) buf[6])[0] = rslt.getInt(4);
					((bool[]) buf[7])[0] = rslt.wasNull(4);
					((int[]) buf[8])[0] = rslt.getInt(5);
					((bool[]) buf[9])[0] = rslt.wasNull(5);
					((int[]) buf[10])[0] = rslt.getInt(6);
					((bool[]) buf[11])[0] = rslt.wasNull(6);
					((int[]) buf[12])[0] = rslt.getInt(7);
					((bool[]) buf[13])[0] = rslt.wasNull(7);
					((int[]) buf[14])[0] = rslt.getInt(8);
					((bool[]) buf[15])[0] = rslt.wasNull(8);
					((short[]) buf[16])[0] = rslt.getShort(9);
					return;
				// P008U26: CamId's null flag is in slot 4, which puts InfCorClas in slot 5.
				case 24 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((string[]) buf[1])[0] = rslt.getString(2, 1);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((short[]) buf[3])[0] = rslt.getShort(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((short[]) buf[5])[0] = rslt.getShort(4);
					return;
				// P008U27: CamId is the first column here, so its flag takes slot 1 and InfId
				// moves to slot 2.
				case 25 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((short[]) buf[2])[0] = rslt.getShort(2);
					((string[]) buf[3])[0] = rslt.getString(3, 1);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((bool[]) buf[6])[0] = rslt.wasNull(4);
					((string[]) buf[7])[0] = rslt.getString(5, 30);
					((bool[]) buf[8])[0] = rslt.wasNull(5);
					((string[]) buf[9])[0] = rslt.getString(6, 1);
					((bool[]) buf[10])[0] = rslt.wasNull(6);
					((string[]) buf[11])[0] = rslt.getString(7, 100);
					((bool[]) buf[12])[0] = rslt.wasNull(7);
					((short[]) buf[13])[0] = rslt.getShort(8);
					return;
				case 26 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((short[]) buf[2])[0] = rslt.getShort(3);
					return;
				// P008U29: eleven columns, nine of them flagged, fill 20 slots. InfId is in slot 2
				// and InfCorFilt in slot 3, the values that P008U32's key parameters match on.
				case 27 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((short[]) buf[2])[0] = rslt.getShort(2);
					((short[]) buf[3])[0] = rslt.getShort(3);
					((string[]) buf[4])[0] = rslt.getVarchar(4);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getString(5, 30);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					((string[]) buf[8])[0] = rslt.getString(6, 1);
					((bool[]) buf[9])[0] = rslt.wasNull(6);
					((string[]) buf[10])[0] = rslt.getString(7, 200);
					((bool[]) buf[11])[0] = rslt.wasNull(7);
					((string[]) buf[12])[0] = rslt.getString(8, 1);
					((bool[]) buf[13])[0] = rslt.wasNull(8);
					((string[]) buf[14])[0] = rslt.getString(9, 1);
					((bool[]) buf[15])[0] = rslt.wasNull(9);
					((string[]) buf[16])[0] = rslt.getString(10, 1);
					((bool[]) buf[17])[0] = rslt.wasNull(10);
					((string[]) buf[18])[0] = rslt.getString(11, 100);
					((bool[]) buf[19])[0] = rslt.wasNull(11);
					return;
				// P008U30: CamId is selected first, so slot 0 is CamId and slot 1 is InfId, the
				// reverse of case 3.
				case 28 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((short[]) buf[2])[0] = rslt.getShort(3);
					return;
				// P008U31: CamId leads with its null flag in slot 1, followed by InfId and
				// InfCorClas.
				case 29 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((short[]) buf[2])[0] = rslt.getShort(2);
					((short[]) buf[3])[0] = rslt.getShort(3);
					return;
				// Case 30 is skipped because it is the UPDATE P008U32. Cases 31 and 33 read
				// P008U33 and P008U35, which share the same SQL, and fill the same seven slots,
				// with CamSumar and its flag first.
				case 31 :
					((string[]) buf[0])[0] = rslt.getString(1, 1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((short[]) buf[2])[0] = rslt.getShort(2);
					((short[]) buf[3])[0] = rslt.getShort(3);
					((short[]) buf[4])[0] = rslt.getShort(4);
					((string[]) buf[5])[0] = rslt.getString(5, 30);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					return;
				// P008U34: CamId comes first with its flag, so InfSubtot and its flag end up in
				// slots 6 and 7.
				case 32 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((short[]) buf[2])[0] = rslt.getShort(2);
					((short[]) buf[3])[0] = rslt.getShort(3);
					((string[]) buf[4])[0] = rslt.getString(4, 30);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getString(5, 1);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					return;
				case 33 :
					((string[]) buf[0])[0] = rslt.getString(1, 1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((short[]) buf[2])[0] = rslt.getShort(2);
					((short[]) buf[3])[0] = rslt.getShort(3);
					((short[]) buf[4])[0] = rslt.getShort(4);
					((string[]) buf[5])[0] = rslt.getString(5, 30);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					return;
			}
		}

	}

}
