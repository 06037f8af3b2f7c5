/*
 * Reads the AcumHL, Historia, Concept1, Aumento1, AumentF, WLiquida, HisLiq and TipLiqui tables
 * through nine cursors. Seven queries are fixed text, built once into the static def array. For
 * cursors 1 and 5 the statement comes from getDynamicStatement, which calls a conditional_ builder
 * that adds filters according to three operator flags. getResults copies each row into the
 * caller's buffers by position, writing a null flag after each nullable column, so the caller's
 * buffer order must match exactly.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;

namespace GeneXus.Programs
{
    public class pusarach__default : DataStoreHelperBase, IDataStoreHelper
    {
        protected Object[] conditional_P009F3( IGxContext context ,
                                               string AV48OpeCCosto ,
                                               string AV47OpeCargo ,
                                               string AV58OpeRefAux ,
                                               string A584MovCCId ,
                                               string AV28CCid ,
                                               short A585MovCarId ,
                                               short AV27CarId ,
                                               string A625HMovRefAux ,
                                               string AV61RefAuxId ,
                                               string A598HConAcuHis ,
                                               string A12TLId ,
                                               int A81FunId ,
                                               DateTime AV31fecIni ,
                                               DateTime A567HPLFch ,
                                               DateTime AV50PLFch )
        {
            System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
            string scmdbuf;
            short[] GXv_int1 = new short[6];
            Object[] GXv_Object2 = new Object[2];
            scmdbuf = "SELECT T1.[FunId], T2.[TLAdelanto], T1.[TLId], T1.[HMovCantS], T3.[ConMonExt] AS HConMonExt, T1.[HMovImp], T1.[HImpME], T3.[ConPorGra] AS HConPorGra, T1.[HPLFch], T1.[HConId], T3.[ConAcuHis] AS HConAcuHis, T1.[HMovRefAux], T1.[MovCarId], T1.[MovCCId], T3.[AporId] AS HAporId, T1.[HCorLiq], T1.[HCorLin] FROM (([Historia] T1 WITH (NOLOCK) INNER JOIN [TipLiqui] T2 WITH (NOLOCK) ON T2.[TLId] = T1.[TLId]) INNER JOIN [Concept] T3 WITH (NOLOCK) ON T3.[ConId] = T1.[HConId])";
            // These four conditions are added in every call, so the first three parameters (FunId,
            // AV31fecIni, AV50PLFch) are always used and entries 0 to 2 stay 0.
            AddWhere(sWhereString, "(T1.[FunId] = @FunId and T1.[HPLFch] >= @AV31fecIni)");
            AddWhere(sWhereString, "(T1.[HPLFch] <= @AV50PLFch)");
            AddWhere(sWhereString, "(T3.[ConAcuHis] <> '')");
            AddWhere(sWhereString, "(T1.[TLId] <> '@')");
            // A flag of "F" or "M" adds the equality filter; any other value, including an empty
            // one, leaves the filter out and sets the matching entry. Example: OpeCCosto "F",
            // OpeCargo "" and OpeRefAux "M" give filters on MovCCId and HMovRefAux, and the array
            // {0,0,0,0,1,0}.
            if ( ( StringUtil.StrCmp(AV48OpeCCosto, "F") == 0 ) || ( StringUtil.StrCmp(AV48OpeCCosto, "M") == 0 ) )
            {
                AddWhere(sWhereString, "(T1.[MovCCId] = @AV28CCid)");
            }
            else
            {
                // Entry 3 corresponds to @AV28CCid, the fourth parameter of prmP009F3.
                GXv_int1[3] = 1;
            }
            if ( ( StringUtil.StrCmp(AV47OpeCargo, "F") == 0 ) || ( StringUtil.StrCmp(AV47OpeCargo, "M") == 0 ) )
            {
                AddWhere(sWhereString, "(T1.[MovCarId] = @AV27CarId)");
            }
            else
            {
                // Entry 4 corresponds to @AV27CarId.
                GXv_int1[4] = 1;
            }
            if ( ( StringUtil.StrCmp(AV58OpeRefAux, "F") == 0 ) || ( StringUtil.StrCmp(AV58OpeRefAux, "M") == 0 ) )
            {
                AddWhere(sWhereString, "(T1.[HMovRefAux] = @AV61RefAuxId)");
            }
            else
            {
                // Entry 5 corresponds to @AV61RefAuxId.
                GXv_int1[5] = 1;
            }
            // sWhereString holds the conditions added above; it is placed after the FROM clause
            // and before ORDER BY.
            scmdbuf = scmdbuf + sWhereString;
            scmdbuf = scmdbuf + " ORDER BY T1.[FunId], T1.[HPLFch]";
            GXv_Object2[0] = scmdbuf;
            GXv_Object2[1] = GXv_int1;
            return GXv_Object2 ;
        }

        /// <summary>
        /// Builds cursor 5's SQL over WLiquida, ordered by WPrioridad, WConId and WId. Unlike
        /// cursor 1 it has no fixed filter, so when no flag is "F" or "M" the whole table is read
        /// and all four array entries are 1.
        /// </summary>
        protected Object[] conditional_P009F7( IGxContext context ,
                                               string AV48OpeCCosto ,
                                               string AV47OpeCargo ,
                                               string AV58OpeRefAux ,
                                               string A965WMovCCId ,
                                               string AV28CCid ,
                                               short A966WMovCarId ,
                                               short AV27CarId ,
                                               string A995WMovRefAux ,
                                               string AV61RefAuxId ,
                                               string A1414WFunRefAux ,
                                               string A960WMovTipo ,
                                               short A968WConTipo )
        {
            System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
            string scmdbuf;
            short[] GXv_int3 = new short[4];
            Object[] GXv_Object4 = new Object[2];
            scmdbuf = "SELECT [WConFracc], [WConTipo], [WImp], [WCant], [WConMonExt], [WImpME], [WConPorGra], [WMovTipo], [WFunRefAux], [WMovRefAux], [WMovCarId], [WMovCCId], [WId], [WTLId], [WConAcuHis], [WAporId], [WConId], [WPrioridad] FROM [WLiquida] WITH (NOLOCK)";
            if ( ( StringUtil.StrCmp(AV48OpeCCosto, "F") == 0 ) || ( StringUtil.StrCmp(AV48OpeCCosto, "M") == 0 ) )
            {
                AddWhere(sWhereString, "([WMovCCId] = @AV28CCid)");
            }
            else
            {
                GXv_int3[0] = 1;
            }
            if ( ( StringUtil.StrCmp(AV47OpeCargo, "F") == 0 ) || ( StringUtil.StrCmp(AV47OpeCargo, "M") == 0 ) )
            {
                AddWhere(sWhereString, "([WMovCarId] = @AV27CarId)");
            }
            else
            {
                GXv_int3[1] = 1;
            }
            // The reference flag selects one of two columns: "M" compares WMovRefAux with
            // @AV61RefAuxId, and "F" compares WFunRefAux with @AV61RefAuxId1. At most one of
            // entries 2 and 3 is 0; for example, OpeRefAux "F" sets entry 2 to 1 and leaves entry
            // 3 at 0.
            if ( StringUtil.StrCmp(AV58OpeRefAux, "M") == 0 )
            {
                AddWhere(sWhereString, "([WMovRefAux] = @AV61RefAuxId)");
            }
            else
            {
                GXv_int3[2] = 1;
            }
            if ( StringUtil.StrCmp(AV58OpeRefAux, "F") == 0 )
            {
                AddWhere(sWhereString, "([WFunRefAux] = @AV61RefAuxId1)");
            }
            else
            {
                GXv_int3[3] = 1;
            }
            scmdbuf = scmdbuf + sWhereString;
            scmdbuf = scmdbuf + " ORDER BY [WPrioridad], [WConId], [WId]";
            GXv_Object4[0] = scmdbuf;
            GXv_Object4[1] = GXv_int3;
            return GXv_Object4 ;
        }

        /// <summary>
        /// dynConstraints is cast element by element in the builder's parameter order, so a value
        /// of another type at any position throws InvalidCastException. Any cursor other than 1 and
        /// 5 falls back to the base implementation.
        /// </summary>
        public override Object[] getDynamicStatement( int cursor ,
                                                      IGxContext context ,
                                                      Object[] dynConstraints )
        {
            switch ( cursor )
            {
                case 1 :
                    return conditional_P009F3(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (short)dynConstraints[5] , (short)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (string)dynConstraints[9] , (string)dynConstraints[10] , (int)dynConstraints[11] , (DateTime)dynConstraints[12] , (DateTime)dynConstraints[13] , (DateTime)dynConstraints[14] );
                case 5 :
                    return conditional_P009F7(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (string)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (short)dynConstraints[5] , (short)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (string)dynConstraints[9] , (string)dynConstraints[10] , (short)dynConstraints[11] );
            }
            return base.getDynamicStatement(cursor, context, dynConstraints);
        }

        /// <summary>
        /// The position in this array is the cursor number used by getDynamicStatement and
        /// getResults, so reordering def changes both.
        /// </summary>
        public ICursor[] getCursors( )
        {
            cursorDefinitions();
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
            };
        }

        /// <summary>
        /// Because def is static, the definitions are built on the first getCursors call and reused
        /// by every instance.
        /// </summary>
        private static CursorDef[] def;
        private void cursorDefinitions( )
        {
            if ( def == null )
            {
                // Cursor 0 takes no parameters; its only filter is the literal AcuTipo 'H'.
                Object[] prmP009F2;
                prmP009F2 = new Object[] {
                };
                Object[] prmP009F4;
                prmP009F4 = new Object[] {
                new ParDef("@AV29ConId",GXType.Int16,4,0)
                };
                // Cursor 3 returns Aumento1 rows for one AumId with AumFch after @HPLFch and up to
                // @AV50PLFch. A row dated on HPLFch itself is excluded, while one dated on PLFch
                // is included.
                Object[] prmP009F5;
                prmP009F5 = new Object[] {
                new ParDef("@AV24AumId1",GXType.Int16,4,0) ,
                new ParDef("@HPLFch",GXType.Date,8,0) ,
                new ParDef("@AV50PLFch",GXType.Date,8,0)
                };
                // Cursor 4 applies the same half-open date range to AumentF rows for one FunId and
                // FunAL.
                Object[] prmP009F6;
                prmP009F6 = new Object[] {
                new ParDef("@FunId",GXType.Int32,9,0) ,
                new ParDef("@AV37HAL",GXType.Int16,4,0) ,
                new ParDef("@HPLFch",GXType.Date,8,0) ,
                new ParDef("@AV50PLFch",GXType.Date,8,0)
                };
                // Cursor 6 uses the same query and parameter as cursor 2, and getResults reads
                // both cursors the same way.
                Object[] prmP009F8;
                prmP009F8 = new Object[] {
                new ParDef("@AV29ConId",GXType.Int16,4,0)
                };
                Object[] prmP009F9;
                prmP009F9 = new Object[] {
                new ParDef("@AV9HCorLiq",GXType.Int32,9,0)
                };
                Object[] prmP009F10;
                prmP009F10 = new Object[] {
                new ParDef("@AV11WTLId",GXType.Char,1,0)
                };
                // These six entries line up, in order, with the GXv_int1 positions set in
                // conditional_P009F3.
                Object[] prmP009F3;
                prmP009F3 = new Object[] {
                new ParDef("@FunId",GXType.Int32,9,0) ,
                new ParDef("@AV31fecIni",GXType.Date,8,0) ,
                new ParDef("@AV50PLFch",GXType.Date,8,0) ,
                new ParDef("@AV28CCid",GXType.Char,10,0) ,
                new ParDef("@AV27CarId",GXType.Int16,4,0) ,
                new ParDef("@AV61RefAuxId",GXType.Char,10,0)
                };
                // These four entries line up with GXv_int3 in conditional_P009F7. @AV61RefAuxId
                // and @AV61RefAuxId1 are separate parameters for the WMovRefAux and WFunRefAux
                // filters.
                Object[] prmP009F7;
                prmP009F7 = new Object[] {
                new ParDef("@AV28CCid",GXType.Char,10,0) ,
                new ParDef("@AV27CarId",GXType.Int16,4,0) ,
                new ParDef("@AV61RefAuxId",GXType.Char,10,0) ,
                new ParDef("@AV61RefAuxId1",GXType.Char,10,0)
                };
                // For cursors 1 and 5 the statement text comes from getDynamicStatement at run
                // time, not from the text given here.
                def = new CursorDef[] {
                    new CursorDef("P009F2", "SELECT [AcuTipo], [AcuConteni], [AcuId], [AcuPeriodo], [AcuDesde], [AcuHasta], [AcuTLId], [AcuExAdela], [AcuExLiqAc] FROM [AcumHL] WITH (NOLOCK) WHERE [AcuTipo] = 'H' ORDER BY [AcuTipo], [AcuId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009F2,100, GxCacheFrequency.OFF ,true,false )
                   ,new CursorDef("P009F3", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009F3,100, GxCacheFrequency.OFF ,true,false )
                   ,new CursorDef("P009F4", "SELECT [ConId], [AcuTipo], [AcuId], [ConAcuOpe], [ConAcuMult] FROM [Concept1] WITH (NOLOCK) WHERE [ConId] = @AV29ConId and [AcuTipo] = 'H' ORDER BY [ConId], [AcuTipo], [AcuId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009F4,100, GxCacheFrequency.OFF ,true,false )
                   ,new CursorDef("P009F5", "SELECT [AumFch], [AumId], [AumPor] FROM [Aumento1] WITH (NOLOCK) WHERE ([AumId] = @AV24AumId1 and [AumFch] > @HPLFch) AND ([AumFch] <= @AV50PLFch) ORDER BY [AumId], [AumFch] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009F5,100, GxCacheFrequency.OFF ,true,false )
                   ,new CursorDef("P009F6", "SELECT [FunId], [AufFch], [FunAL], [AufPor] FROM [AumentF] WITH (NOLOCK) WHERE ([FunId] = @FunId and [FunAL] = @AV37HAL and [AufFch] > @HPLFch) AND ([AufFch] <= @AV50PLFch) ORDER BY [FunId], [FunAL], [AufFch] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009F6,100, GxCacheFrequency.OFF ,true,false )
                   ,new CursorDef("P009F7", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009F7,100, GxCacheFrequency.OFF ,true,false )
                   ,new CursorDef("P009F8", "SELECT [ConId], [AcuTipo], [AcuId], [ConAcuOpe], [ConAcuMult] FROM [Concept1] WITH (NOLOCK) WHERE [ConId] = @AV29ConId and [AcuTipo] = 'H' ORDER BY [ConId], [AcuTipo], [AcuId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009F8,100, GxCacheFrequency.OFF ,true,false )
                   ,new CursorDef("P009F9", "SELECT T1.[HLTLId] AS HLTLId, T1.[HLCorLiq], T2.[TLNoAcCant] AS HLTLNoAcCa FROM ([HisLiq] T1 WITH (NOLOCK) INNER JOIN [TipLiqui] T2 WITH (NOLOCK) ON T2.[TLId] = T1.[HLTLId]) WHERE T1.[HLCorLiq] = @AV9HCorLiq ORDER BY T1.[HLCorLiq] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009F9,1, GxCacheFrequency.OFF ,false,true )
                   ,new CursorDef("P009F10", "SELECT [TLId], [TLNoAcCant] FROM [TipLiqui] WITH (NOLOCK) WHERE [TLId] = @AV11WTLId ORDER BY [TLId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009F10,1, GxCacheFrequency.OFF ,false,true )
                };
            }
        }

        public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
        {
            // Within each case the buffer index runs ahead of column-1 by one for every null flag
            // already written. In case 0, for example, column 4 lands in buf[4] and its flag in
            // buf[5].
            switch ( cursor )
            {
                case 0 :
                    ((string[]) buf[0])[0] = rslt.getString(1, 1);
                    ((string[]) buf[1])[0] = rslt.getString(2, 1);
                    ((bool[]) buf[2])[0] = rslt.wasNull(2);
                    ((short[]) buf[3])[0] = rslt.getShort(3);
                    ((string[]) buf[4])[0] = rslt.getString(4, 1);
                    ((bool[]) buf[5])[0] = rslt.wasNull(4);
                    ((short[]) buf[6])[0] = rslt.getShort(5);
                    ((bool[]) buf[7])[0] = rslt.wasNull(5);
                    ((short[]) buf[8])[0] = rslt.getShort(6);
                    ((bool[]) buf[9])[0] = rslt.wasNull(6);
                    ((string[]) buf[10])[0] = rslt.getString(7, 1);
                    ((bool[]) buf[11])[0] = rslt.wasNull(7);
                    ((string[]) buf[12])[0] = rslt.getString(8, 1);
                    ((bool[]) buf[13])[0] = rslt.wasNull(8);
                    ((string[]) buf[14])[0] = rslt.getString(9, 1);
                    ((bool[]) buf[15])[0] = rslt.wasNull(9);
                    return;
                // Seventeen columns fill 22 buffers, with null flags after columns 2, 5, 8, 11 and
                // 15. The length 10 used for columns 12 and 14 matches the 10-character HMovRefAux
                // and MovCCId columns.
                case 1 :
                    ((int[]) buf[0])[0] = rslt.getInt(1);
                    ((string[]) buf[1])[0] = rslt.getString(2, 1);
                    ((bool[]) buf[2])[0] = rslt.wasNull(2);
                    ((string[]) buf[3])[0] = rslt.getString(3, 1);
                    ((decimal[]) buf[4])[0] = rslt.getDecimal(4);
                    ((string[]) buf[5])[0] = rslt.getString(5, 1);
                    ((bool[]) buf[6])[0] = rslt.wasNull(5);
                    ((decimal[]) buf[7])[0] = rslt.getDecimal(6);
                    ((decimal[]) buf[8])[0] = rslt.getDecimal(7);
                    ((decimal[]) buf[9])[0] = rslt.getDecimal(8);
                    ((bool[]) buf[10])[0] = rslt.wasNull(8);
                    ((DateTime[]) buf[11])[0] = rslt.getGXDate(9);
                    ((short[]) buf[12])[0] = rslt.getShort(10);
                    ((string[]) buf[13])[0] = rslt.getString(11, 1);
                    ((bool[]) buf[14])[0] = rslt.wasNull(11);
                    ((string[]) buf[15])[0] = rslt.getString(12, 10);
                    ((short[]) buf[16])[0] = rslt.getShort(13);
                    ((string[]) buf[17])[0] = rslt.getString(14, 10);
                    ((short[]) buf[18])[0] = rslt.getShort(15);
                    ((bool[]) buf[19])[0] = rslt.wasNull(15);
                    ((int[]) buf[20])[0] = rslt.getInt(16);
                    ((short[]) buf[21])[0] = rslt.getShort(17);
                    return;
                // Cursors 2 and 6 select the same five columns, so one case fills seven buffers
                // for both, with null flags for ConAcuOpe and ConAcuMult.
                case 2 :
                case 6 :
                    ((short[]) buf[0])[0] = rslt.getShort(1);
                    ((string[]) buf[1])[0] = rslt.getString(2, 1);
                    ((short[]) buf[2])[0] = rslt.getShort(3);
                    ((string[]) buf[3])[0] = rslt.getString(4, 1);
                    ((bool[]) buf[4])[0] = rslt.wasNull(4);
                    ((decimal[]) buf[5])[0] = rslt.getDecimal(5);
                    ((bool[]) buf[6])[0] = rslt.wasNull(5);
                    return;
                // Three Aumento1 columns fill four buffers; only AumPor carries a null flag.
                case 3 :
                    ((DateTime[]) buf[0])[0] = rslt.getGXDate(1);
                    ((short[]) buf[1])[0] = rslt.getShort(2);
                    ((decimal[]) buf[2])[0] = rslt.getDecimal(3);
                    ((bool[]) buf[3])[0] = rslt.wasNull(3);
                    return;
                // Four AumentF columns fill five buffers; only AufPor carries a null flag.
                case 4 :
                    ((int[]) buf[0])[0] = rslt.getInt(1);
                    ((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
                    ((short[]) buf[2])[0] = rslt.getShort(3);
                    ((decimal[]) buf[3])[0] = rslt.getDecimal(4);
                    ((bool[]) buf[4])[0] = rslt.wasNull(4);
                    return;
                // Cursor 5 writes its eighteen columns straight into buf[0] to buf[17] with no
                // null flags, so column n goes to buf[n-1].
                case 5 :
                    ((decimal[]) buf[0])[0] = rslt.getDecimal(1);
                    ((short[]) buf[1])[0] = rslt.getShort(2);
                    ((decimal[]) buf[2])[0] = rslt.getDecimal(3);
                    ((decimal[]) buf[3])[0] = rslt.getDecimal(4);
                    ((string[]) buf[4])[0] = rslt.getString(5, 1);
                    ((decimal[]) buf[5])[0] = rslt.getDecimal(6);
                    ((decimal[]) buf[6])[0] = rslt.getDecimal(7);
                    ((string[]) buf[7])[0] = rslt.getString(8, 1);
                    ((string[]) buf[8])[0] = rslt.getString(9, 10);
                    ((string[]) buf[9])[0] = rslt.getString(10, 10);
                    ((short[]) buf[10])[0] = rslt.getShort(11);
                    ((string[]) buf[11])[0] = rslt.getString(12, 10);
                    ((short[]) buf[12])[0] = rslt.getShort(13);
                    ((string[]) buf[13])[0] = rslt.getString(14, 1);
                    ((string[]) buf[14])[0] = rslt.getString(15, 1);
                    ((short[]) buf[15])[0] = rslt.getShort(16);
                    ((short[]) buf[16])[0] = rslt.getShort(17);
                    ((short[]) buf[17])[0] = rslt.getShort(18);
                    return;
                // Reads the one-character HLTLId, the int HLCorLiq and the joined TLNoAcCant into
                // three buffers.
                case 7 :
                    ((string[]) buf[0])[0] = rslt.getString(1, 1);
                    ((int[]) buf[1])[0] = rslt.getInt(2);
                    ((short[]) buf[2])[0] = rslt.getShort(3);
                    return;
                // Reads one TipLiqui row, its one-character TLId and TLNoAcCant, into two buffers.
                case 8 :
                    ((string[]) buf[0])[0] = rslt.getString(1, 1);
                    ((short[]) buf[1])[0] = rslt.getShort(2);
                    return;
            }
        }

    }

}
