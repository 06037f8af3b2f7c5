/*
 * Supplies the SQL for a procedure that reworks attendance rows. Cursor 0 reads Marcas rows joined
 * to Funciona within a date range, a GHId range and an optional FunId range. Cursor 1 writes the
 * computed columns back to one Marcas row by its key. getCursors builds the shared cursor
 * definitions once, getDynamicStatement assembles cursor 0's WHERE clause from the caller's
 * constraint values, and getResults copies each fetched row into the caller's buffers. The read
 * holds update locks on the Marcas rows it returns, and the key (MarFecha, FunId, MarNroJorn) is
 * both cursor 0's ORDER BY and cursor 1's WHERE.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class pcalculohoras__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Returns a two-element array: the SQL text and a seven-entry flag array that lines up with
      /// the parameter list prmP009D2. The date and GHId predicates are always added. Each FunId
      /// bound is added only when it is nonzero; when it is zero, its flag is set to 1 instead.
      /// Example: FunIdDesde 0 and FunIdHas 250 give a WHERE with only the FunId &lt;= test, and
      /// flags[5] = 1.
      /// </summary>
      protected Object[] conditional_P009D2( IGxContext context ,
                                             int AV44FunIdDesde ,
                                             int AV45FunIdHas ,
                                             int A81FunId ,
                                             string A395GHId ,
                                             string AV46GhIdDesde ,
                                             string AV47GhIdHasta ,
                                             DateTime AV8FecDesde ,
                                             DateTime A780MarFecha ,
                                             DateTime AV9Fechasta )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         string scmdbuf;
         short[] GXv_int1 = new short[7];
         Object[] GXv_Object2 = new Object[2];
         scmdbuf = "SELECT T2.[GHId], T1.[FunId], T1.[MarFecha], T2.[FunApeNom], T1.[MarNroJorn], T1.[MarHIng1], T1.[MarHIng2], T1.[MarHSal1], T1.[MarHSal2], T1.[MHMid], T1.[MHExtAut], T1.[MCntHsDiar], T1.[MHEnt1], T1.[MHEnt2], T1.[MHSal1], T1.[MHSal2], T1.[MarObserva], T1.[MarHsNorma], T1.[MarHsNoctu], T1.[MarHsExtra], T1.[MarHsExtNo], T1.[MarHsFalta], T1.[MarDiaFalt], T1.[MarJornalT], T1.[MarCntLT], T1.[MarMinLT], T1.[MHTotTraba], T1.[MHDescanso], T1.[MHTrabMas], T1.[MHTrabMeno], T1.[MHLTarde], T1.[MHRetAnter], T1.[MCntLTarde], T1.[MCntRAnter], T1.[MarHsDPT], T1.[MarHsHDE] FROM ([Marcas] T1 WITH (UPDLOCK) LEFT JOIN [Funciona] T2 WITH (NOLOCK) ON T2.[FunId] = T1.[FunId])";
         AddWhere(sWhereString, "(T1.[MarFecha] >= @AV8FecDesde)");
         // This filters on a column of the LEFT JOINed Funciona table, so a Marcas row with no
         // matching Funciona row has a null GHId, fails the comparison and is not returned.
         AddWhere(sWhereString, "(T2.[GHId] >= @AV46GhIdDesde)");
         // An empty upper bound makes the second test true, which leaves the GHId range with only
         // a lower limit; the placeholder appears twice here, so it is listed twice in prmP009D2.
         AddWhere(sWhereString, "(T2.[GHId] <= @AV47GhIdHasta or @AV47GhIdHasta = '')");
         AddWhere(sWhereString, "(T1.[MarFecha] <= @AV9Fechasta)");
         if ( ! (0==AV44FunIdDesde) )
         {
            AddWhere(sWhereString, "(T1.[FunId] >= @AV44FunIdDesde)");
         }
         else
         {
            // Entry 5 of the flag array matches @AV44FunIdDesde in prmP009D2 and is marked because
            // that predicate was left out of the SQL.
            GXv_int1[5] = 1;
         }
         if ( ! (0==AV45FunIdHas) )
         {
            AddWhere(sWhereString, "(T1.[FunId] <= @AV45FunIdHas)");
         }
         else
         {
            // Same for entry 6 and @AV45FunIdHas.
            GXv_int1[6] = 1;
         }
         scmdbuf = scmdbuf + sWhereString;
         // Rows come out in key order (date, then FunId, then MarNroJorn), the same three columns
         // cursor 1 matches on.
         scmdbuf = scmdbuf + " ORDER BY T1.[MarFecha], T1.[FunId], T1.[MarNroJorn]";
         GXv_Object2[0] = scmdbuf;
         GXv_Object2[1] = GXv_int1;
         return GXv_Object2 ;
      }

      /// <summary>
      /// Only cursor 0 is dynamic. Its constraint array is unpacked by position (FunIdDesde,
      /// FunIdHas, FunId, GHId, GhIdDesde, GhIdHasta, FecDesde, MarFecha, Fechasta), and any other
      /// cursor number goes to the base class.
      /// </summary>
      public override Object[] getDynamicStatement( int cursor ,
                                                    IGxContext context ,
                                                    Object[] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                     return conditional_P009D2(context, (int)dynConstraints[0] , (int)dynConstraints[1] , (int)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (DateTime)dynConstraints[6] , (DateTime)dynConstraints[7] , (DateTime)dynConstraints[8] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      /// <summary>
      /// The reading cursor is at index 0 and the update cursor at index 1; the cursor numbers in
      /// getDynamicStatement and getResults follow this order.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         };
      }

      /// <summary>
      /// Static, so the first instance that calls getCursors builds the definitions and all later
      /// instances share them.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP009D2;
            // Parameters follow the order of their placeholders in the assembled SQL, including
            // both uses of @AV47GhIdHasta.
            prmP009D2 = new Object[] {
            new ParDef("@AV8FecDesde",GXType.Date,8,0) ,
            new ParDef("@AV46GhIdDesde",GXType.Char,10,0) ,
            new ParDef("@AV47GhIdHasta",GXType.Char,10,0) ,
            new ParDef("@AV47GhIdHasta",GXType.Char,10,0) ,
            new ParDef("@AV9Fechasta",GXType.Date,8,0) ,
            new ParDef("@AV44FunIdDesde",GXType.Int32,9,0) ,
            new ParDef("@AV45FunIdHas",GXType.Int32,9,0)
            };
            Object[] prmP009D3;
            // Twenty-seven SET values come first, then the three key columns, in the same order as
            // the placeholders in the UPDATE text; MarObserva is the only one that may be sent as
            // null.
            prmP009D3 = new Object[] {
            new ParDef("@MHMid",GXType.Int16,4,0) ,
            new ParDef("@MHExtAut",GXType.Decimal,5,2) ,
            new ParDef("@MCntHsDiar",GXType.Decimal,5,2) ,
            new ParDef("@MHEnt1",GXType.Decimal,4,2) ,
            new ParDef("@MHEnt2",GXType.Decimal,4,2) ,
            new ParDef("@MHSal1",GXType.Decimal,4,2) ,
            new ParDef("@MHSal2",GXType.Decimal,4,2) ,
            new ParDef("@MarObserva",GXType.NVarChar,100,0){Nullable=true} ,
            new ParDef("@MarHsNorma",GXType.Decimal,5,2) ,
            new ParDef("@MarHsNoctu",GXType.Decimal,5,2) ,
            new ParDef("@MarHsExtra",GXType.Decimal,5,2) ,
            new ParDef("@MarHsExtNo",GXType.Decimal,5,2) ,
            new ParDef("@MarHsFalta",GXType.Decimal,5,2) ,
            new ParDef("@MarDiaFalt",GXType.Int16,1,0) ,
            new ParDef("@MarJornalT",GXType.Int16,1,0) ,
            new ParDef("@MarCntLT",GXType.Int16,1,0) ,
            new ParDef("@MarMinLT",GXType.Decimal,5,0) ,
            new ParDef("@MHTotTraba",GXType.Decimal,5,2) ,
            new ParDef("@MHDescanso",GXType.Decimal,5,2) ,
            new ParDef("@MHTrabMas",GXType.Decimal,5,2) ,
            new ParDef("@MHTrabMeno",GXType.Decimal,5,2) ,
            new ParDef("@MHLTarde",GXType.Decimal,5,2) ,
            new ParDef("@MHRetAnter",GXType.Decimal,5,2) ,
            new ParDef("@MCntLTarde",GXType.Int16,1,0) ,
            new ParDef("@MCntRAnter",GXType.Int16,1,0) ,
            new ParDef("@MarHsDPT",GXType.Decimal,5,2) ,
            new ParDef("@MarHsHDE",GXType.Decimal,5,2) ,
            new ParDef("@MarFecha",GXType.Date,8,0) ,
            new ParDef("@FunId",GXType.Int32,9,0) ,
            new ParDef("@MarNroJorn",GXType.Int16,3,0)
            };
            // Cursor 0 holds the placeholder text scmdbuf instead of SQL, so its statement is the
            // one from getDynamicStatement; cursor 1 is a fixed UPDATE keyed by MarFecha, FunId
            // and MarNroJorn.
            def= new CursorDef[] {
                new CursorDef("P009D2", "scmdbuf",true, GxErrorMask.GX_NOMASK, false, this,prmP009D2,100, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("P009D3", "UPDATE [Marcas] SET [MHMid]=@MHMid, [MHExtAut]=@MHExtAut, [MCntHsDiar]=@MCntHsDiar, [MHEnt1]=@MHEnt1, [MHEnt2]=@MHEnt2, [MHSal1]=@MHSal1, [MHSal2]=@MHSal2, [MarObserva]=@MarObserva, [MarHsNorma]=@MarHsNorma, [MarHsNoctu]=@MarHsNoctu, [MarHsExtra]=@MarHsExtra, [MarHsExtNo]=@MarHsExtNo, [MarHsFalta]=@MarHsFalta, [MarDiaFalt]=@MarDiaFalt, [MarJornalT]=@MarJornalT, [MarCntLT]=@MarCntLT, [MarMinLT]=@MarMinLT, [MHTotTraba]=@MHTotTraba, [MHDescanso]=@MHDescanso, [MHTrabMas]=@MHTrabMas, [MHTrabMeno]=@MHTrabMeno, [MHLTarde]=@MHLTarde, [MHRetAnter]=@MHRetAnter, [MCntLTarde]=@MCntLTarde, [MCntRAnter]=@MCntRAnter, [MarHsDPT]=@MarHsDPT, [MarHsHDE]=@MarHsHDE  WHERE [MarFecha] = @MarFecha AND [FunId] = @FunId AND [MarNroJorn] = @MarNroJorn", GxErrorMask.GX_NOMASK,prmP009D3)
            };
         }
      }

      /// <summary>
      /// Column 1 goes to buf[0], with its null flag in buf[1]. Columns 2 to 17 land at the index
      /// equal to their column number, and MarObserva's null flag sits in buf[18]. From column 18
      /// on, the index is the column number plus one, so MarHsNorma (18) lands in buf[19] and
      /// MarHsHDE (36) in buf[37].
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 10);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((int[]) buf[2])[0] = rslt.getInt(2);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDate(3);
                  ((string[]) buf[4])[0] = rslt.getVarchar(4);
                  ((short[]) buf[5])[0] = rslt.getShort(5);
                  ((decimal[]) buf[6])[0] = rslt.getDecimal(6);
                  ((decimal[]) buf[7])[0] = rslt.getDecimal(7);
                  ((decimal[]) buf[8])[0] = rslt.getDecimal(8);
                  ((decimal[]) buf[9])[0] = rslt.getDecimal(9);
                  ((short[]) buf[10])[0] = rslt.getShort(10);
                  ((decimal[]) buf[11])[0] = rslt.getDecimal(11);
                  ((decimal[]) buf[12])[0] = rslt.getDecimal(12);
                  ((decimal[]) buf[13])[0] = rslt.getDecimal(13);
                  ((decimal[]) buf[14])[0] = rslt.getDecimal(14);
                  ((decimal[]) buf[15])[0] = rslt.getDecimal(15);
                  ((decimal[]) buf[16])[0] = rslt.getDecimal(16);
                  ((string[]) buf[17])[0] = rslt.getVarchar(17);
                  ((bool[]) buf[18])[0] = rslt.wasNull(17);
                  ((decimal[]) buf[19])[0] = rslt.getDecimal(18);
                  ((decimal[]) buf[20])[0] = rslt.getDecimal(19);
                  ((decimal[]) buf[21])[0] = rslt.getDecimal(20);
                  ((decimal[]) buf[22])[0] = rslt.getDecimal(21);
                  ((decimal[]) buf[23])[0] = rslt.getDecimal(22);
                  ((short[]) buf[24])[0] = rslt.getShort(23);
                  ((short[]) buf[25])[0] = rslt.getShort(24);
                  ((short[]) buf[26])[0] = rslt.getShort(25);
                  ((decimal[]) buf[27])[0] = rslt.getDecimal(26);
                  ((decimal[]) buf[28])[0] = rslt.getDecimal(27);
                  ((decimal[]) buf[29])[0] = rslt.getDecimal(28);
                  ((decimal[]) buf[30])[0] = rslt.getDecimal(29);
                  ((decimal[]) buf[31])[0] = rslt.getDecimal(30);
                  ((decimal[]) buf[32])[0] = rslt.getDecimal(31);
                  ((decimal[]) buf[33])[0] = rslt.getDecimal(32);
                  ((short[]) buf[34])[0] = rslt.getShort(33);
                  ((short[]) buf[35])[0] = rslt.getShort(34);
                  ((decimal[]) buf[36])[0] = rslt.getDecimal(35);
                  ((decimal[]) buf[37])[0] = rslt.getDecimal(36);
                  // Cursor 1 is an UPDATE and yields no rows, so it has no case here.
                  return;
         }
      }

   }

}
