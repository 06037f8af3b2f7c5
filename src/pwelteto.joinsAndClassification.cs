/*
 * Builds the pieces of a dynamic SQL query for a report. S111 fills AV156TTabla with table names
 * (some with aliases) and, at the same indexes, AV152TOn with their join conditions, calling S1224
 * before each dynamic entry to check capacity. S151 reads the report's classification rows and
 * builds the select, grouped select, group-by and order lists, using S141 for field 125. For each
 * row it calls S131, which marks the needed tables in AV150TFrom by searching AV156TTabla, so S111
 * has to fill that table first. Errors set AV16retMsg, AV42cancela = "S" and returnInSub; after
 * each such call the caller checks returnInSub, closes its open cursor and returns.
 */
using System;
using GeneXus.Data.NTier;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Web;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using System.Xml.Serialization;
using System.Web;

namespace GeneXus.Programs {
   public partial class pwelteto : GXProcedure
   {
      /// <summary>
      /// Splits the comma-separated list in AV41CamTabla and sets the AV150TFrom flag at each
      /// name's position in AV156TTabla. The list is consumed as it goes and ends empty, unless a
      /// name is not found. An empty list marks nothing. Example: "FUNCIONA,CARGOSFU" gives
      /// "FUNCIONA" first, then "CARGOSFU".
      /// </summary>
      protected void S131( )
      {
         /* 'CONTROLA TABLA(EN AV41CamTabla)' Routine */
         returnInSub = false;
         while ( StringUtil.StrCmp(AV41CamTabla, "") != 0 )
         {
            // StringSearch returns the 1-based position of the first comma, or 0 when there is
            // none, so zero means this is the last name.
            AV118j = (short)(StringUtil.StringSearch( AV41CamTabla, ",", 1));
            if ( AV118j == 0 )
            {
               // Only the last name is trimmed. Earlier names are taken exactly as written, so a
               // space next to a comma stays in the name and the lookup below will not match.
               AV146Tabla = StringUtil.Trim( AV41CamTabla);
               AV41CamTabla = "";
            }
            else
            {
               // For "FUNCIONA,CARGOSFU" the comma is at 9, so the name is the first 8 characters.
               // The rest starts at 10, giving "CARGOSFU", and at most 200 characters of it are
               // kept.
               AV118j = (short)(AV118j-1);
               AV146Tabla = StringUtil.Substring( AV41CamTabla, 1, AV118j);
               AV118j = (short)(AV118j+2);
               AV41CamTabla = StringUtil.Substring( AV41CamTabla, AV118j, 200);
            }
            AV101i = 1;
            // The search is exact and 1-based. Aliased entries such as "CARGOS CARGOSF" match only
            // when the full text, alias included, is given. With AV148TDim = 43, entries 0 to 42
            // are compared before the error fires at i = 44.
            while ( StringUtil.StrCmp(AV156TTabla[AV101i-1], AV146Tabla) != 0 )
            {
               AV101i = (short)(AV101i+1);
               if ( AV101i > AV148TDim )
               {
                  AV16retMsg = "No encuentra tabla " + AV146Tabla + " en TTabla";
                  AV42cancela = "S";
                  returnInSub = true;
                  // Names after the missing one stay in AV41CamTabla unprocessed. Flags already
                  // set for earlier names stay set.
                  if (true) return;
               }
            }
            // A name that appears twice just sets the same flag again.
            AV150TFrom[AV101i-1] = "S";
         }
      }

      /// <summary>
      /// Reads cursor 23 and puts into AV31CamAtributo a SQL CASE on FunBSE that picks one of eight
      /// configured numbers. Each row read overwrites the expression, so the last row wins. With no
      /// rows, AV31CamAtributo keeps whatever it held before.
      /// </summary>
      protected void S141( )
      {
         /* 'ARMA ORDENES BSE' Routine */
         returnInSub = false;
         /* Using cursor P008U25 */
         pr_default.execute(23);
         while ( (pr_default.getStatus(23) != 101) )
         {
            A370CfBSE8 = P008U25_A370CfBSE8[0];
            n370CfBSE8 = P008U25_n370CfBSE8[0];
            A369CfBSE7 = P008U25_A369CfBSE7[0];
            n369CfBSE7 = P008U25_n369CfBSE7[0];
            A368CfBSE6 = P008U25_A368CfBSE6[0];
            n368CfBSE6 = P008U25_n368CfBSE6[0];
            A367CfBSE5 = P008U25_A367CfBSE5[0];
            n367CfBSE5 = P008U25_n367CfBSE5[0];
            A366CfBSE4 = P008U25_A366CfBSE4[0];
            n366CfBSE4 = P008U25_n366CfBSE4[0];
            A365CfBSE3 = P008U25_A365CfBSE3[0];
            n365CfBSE3 = P008U25_n365CfBSE3[0];
            A364CfBSE2 = P008U25_A364CfBSE2[0];
            n364CfBSE2 = P008U25_n364CfBSE2[0];
            A215CfBSE1 = P008U25_A215CfBSE1[0];
            n215CfBSE1 = P008U25_n215CfBSE1[0];
            A347CfId = P008U25_A347CfId[0];
            // Each number is formatted with Str(…,7,0) and trimmed. Example: values 10, 20 … 80
            // give "CASE FunBSE WHEN 1 THEN 10 WHEN 2 THEN 20 … WHEN 7 THEN 70 ELSE 80 END ". Any
            // FunBSE other than 1 to 7 takes the eighth value.
            AV31CamAtributo = "CASE FunBSE WHEN 1 THEN " + StringUtil.Trim( StringUtil.Str( (decimal)(A215CfBSE1), 7, 0)) + " WHEN 2 THEN " + StringUtil.Trim( StringUtil.Str( (decimal)(A364CfBSE2), 7, 0)) + " WHEN 3 THEN " + StringUtil.Trim( StringUtil.Str( (decimal)(A365CfBSE3), 7, 0)) + " WHEN 4 THEN " + StringUtil.Trim( StringUtil.Str( (decimal)(A366CfBSE4), 7, 0)) + " WHEN 5 THEN " + StringUtil.Trim( StringUtil.Str( (decimal)(A367CfBSE5), 7, 0)) + " WHEN 6 THEN " + StringUtil.Trim( StringUtil.Str( (decimal)(A368CfBSE6), 7, 0)) + " WHEN 7 THEN " + StringUtil.Trim( StringUtil.Str( (decimal)(A369CfBSE7), 7, 0)) + " ELSE " + StringUtil.Trim( StringUtil.Str( (decimal)(A370CfBSE8), 7, 0)) + " END ";
            pr_default.readNext(23);
         }
         pr_default.close(23);
      }

      /// <summary>
      /// Makes two passes over the classification rows of report AV137SDTWelteTos.Infid. The first
      /// pass only gathers totals and flags. The second builds the query lists and marks the tables
      /// each field needs.
      /// </summary>
      protected void S151( )
      {
         returnInSub = false;
         // AV43cantClasi ends up holding the InfCorClas of the last row read. AV45cantSubtot
         // counts rows whose InfSubtot is "S".
         AV43cantClasi = 0;
         AV45cantSubtot = 0;
         AV88HayClasCalculo = "N";
         /* Using cursor P008U26 */
         pr_default.execute(24, new Object[] {AV137SDTWelteTos.gxTpr_Infid});
         while ( (pr_default.getStatus(24) != 101) )
         {
            A709InfId = P008U26_A709InfId[0];
            A721InfSubtot = P008U26_A721InfSubtot[0];
            n721InfSubtot = P008U26_n721InfSubtot[0];
            A106CamId = P008U26_A106CamId[0];
            n106CamId = P008U26_n106CamId[0];
            A720InfCorClas = P008U26_A720InfCorClas[0];
            AV43cantClasi = A720InfCorClas;
            if ( StringUtil.StrCmp(A721InfSubtot, "S") == 0 )
            {
               AV45cantSubtot = (short)(AV45cantSubtot+1);
            }
            // Any field id outside the listed ranges sets AV88HayClasCalculo to "S". The same
            // ranges are used again when the detail order is built below.
            if ( ! ( ( ( A106CamId >= 143 ) && ( A106CamId <= 152 ) ) || ( ( A106CamId >= 400 ) && ( A106CamId <= 499 ) ) || ( ( A106CamId >= 600 ) && ( A106CamId <= 619 ) ) || ( ( A106CamId >= 701 ) && ( A106CamId <= 799 ) ) || ( ( A106CamId >= 901 ) && ( A106CamId <= 998 ) ) ) )
            {
               AV88HayClasCalculo = "S";
            }
            pr_default.readNext(24);
         }
         pr_default.close(24);
         // One more level is added when subtotals exist or AV155totalFinal is "S". Example: 2
         // subtotal rows give 3, and 0 rows with a final total give 1.
         if ( ( AV45cantSubtot > 0 ) || ( StringUtil.StrCmp(AV155totalFinal, "S") == 0 ) )
         {
            AV45cantSubtot = (short)(AV45cantSubtot+1);
         }
         /* Using cursor P008U27 */
         pr_default.execute(25, new Object[] {AV137SDTWelteTos.gxTpr_Infid});
         while ( (pr_default.getStatus(25) != 101) )
         {
            A106CamId = P008U27_A106CamId[0];
            n106CamId = P008U27_n106CamId[0];
            A709InfId = P008U27_A709InfId[0];
            A721InfSubtot = P008U27_A721InfSubtot[0];
            n721InfSubtot = P008U27_n721InfSubtot[0];
            A111CamAtribut = P008U27_A111CamAtribut[0];
            n111CamAtribut = P008U27_n111CamAtribut[0];
            A107CamDes = P008U27_A107CamDes[0];
            n107CamDes = P008U27_n107CamDes[0];
            A112CamSumar = P008U27_A112CamSumar[0];
            n112CamSumar = P008U27_n112CamSumar[0];
            A110CamTabla = P008U27_A110CamTabla[0];
            n110CamTabla = P008U27_n110CamTabla[0];
            A720InfCorClas = P008U27_A720InfCorClas[0];
            A111CamAtribut = P008U27_A111CamAtribut[0];
            n111CamAtribut = P008U27_n111CamAtribut[0];
            A107CamDes = P008U27_A107CamDes[0];
            n107CamDes = P008U27_n107CamDes[0];
            A112CamSumar = P008U27_A112CamSumar[0];
            n112CamSumar = P008U27_n112CamSumar[0];
            A110CamTabla = P008U27_A110CamTabla[0];
            n110CamTabla = P008U27_n110CamTabla[0];
            AV116InfSubtot = A721InfSubtot;
            // Field 125 takes the CASE expression built by S141 instead of its stored attribute
            // text.
            if ( A106CamId == 125 )
            {
               S141( ) ;
               if (returnInSub)
               {
                  pr_default.close(25);
                  returnInSub = true;
                  if (true) return;
               }
            }
            else
            {
               AV31CamAtributo = StringUtil.Trim( A111CamAtribut);
            }
            // AV65esta becomes "S" when cursor 26 returns any row for this report and field id.
            // Only whether a row exists matters, not its InfCorCamp value.
            AV65esta = "N";
            /* Using cursor P008U28 */
            pr_default.execute(26, new Object[] {A709InfId, n106CamId, A106CamId});
            while ( (pr_default.getStatus(26) != 101) )
            {
               A717InfCorCamp = P008U28_A717InfCorCamp[0];
               AV65esta = "S";
               pr_default.readNext(26);
            }
            pr_default.close(26);
            // For fields 600–619 and 701–799 the column label is the title returned by
            // leeinforme4. Other fields use their trimmed description.
            if ( ( A106CamId >= 600 ) && ( A106CamId <= 619 ) || ( A106CamId >= 701 ) && ( A106CamId <= 799 ) )
            {
               new leeinforme4(context ).execute(  AV137SDTWelteTos.gxTpr_Infid,  A106CamId, out  AV15InfContenido, out  AV108InfCalTitulo, out  AV12InfCalFormula, out  AV9InfCalF1, out  AV10InfCalF2, out  AV11InfCalF3, out  AV107InfCalDesde, out  AV13InfCalHasta, out  AV14InfCalMesDia) ;
               AV33CamDes = AV108InfCalTitulo;
            }
            else
            {
               AV33CamDes = StringUtil.Trim( A107CamDes);
            }
            // A column is added only when cursor 26 found nothing and the report is in summary
            // mode ("R"), has subtotal levels, or has a field outside the listed ranges. Example:
            // attribute "FUNCIONA.FunId" labelled "Func" adds "FUNCIONA.FunId as [Func]" to the
            // select.
            if ( ( StringUtil.StrCmp(AV65esta, "N") == 0 ) && ( ( StringUtil.StrCmp(AV113InfDetRes, "R") == 0 ) || ( AV45cantSubtot > 0 ) || ( StringUtil.StrCmp(AV88HayClasCalculo, "S") == 0 ) ) )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV139select)) )
               {
                  AV139select = AV139select + ",";
               }
               AV139select = AV139select + AV31CamAtributo + " as [" + AV33CamDes + "]";
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV141selectg)) )
               {
                  AV141selectg = AV141selectg + ",";
               }
               // Here any non-blank CamSumar counts as summed. For "Func" that adds "sum([Func])
               // as [XFunc]" to the grouped select and leaves it out of the group-by. Non-summed
               // columns appear as "[Func]" in both.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A112CamSumar)) )
               {
                  AV141selectg = AV141selectg + "sum([" + AV33CamDes + "]) as [X" + AV33CamDes + "]";
               }
               else
               {
                  AV141selectg = AV141selectg + "[" + AV33CamDes + "]";
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV77group)) )
                  {
                     AV77group = AV77group + ",";
                  }
                  AV77group = AV77group + "[" + AV33CamDes + "]";
               }
            }
            // The order clause is extended even when the column itself was not added above.
            // Summary mode orders by the bracketed labels, and summed fields by sum([label]); the
            // summed check here compares CamSumar exactly with "S". Detail mode orders by the raw
            // attribute expressions and skips fields in the listed ranges.
            if ( StringUtil.StrCmp(AV113InfDetRes, "R") == 0 )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV130orderg)) )
               {
                  AV130orderg = AV130orderg + ",";
               }
               if ( StringUtil.StrCmp(A112CamSumar, "S") != 0 )
               {
                  AV130orderg = AV130orderg + "[" + AV33CamDes + "]";
               }
               else
               {
                  AV130orderg = AV130orderg + "sum([" + AV33CamDes + "])";
               }
            }
            else
            {
               if ( ! ( ( ( A106CamId >= 143 ) && ( A106CamId <= 152 ) ) || ( ( A106CamId >= 400 ) && ( A106CamId <= 499 ) ) || ( ( A106CamId >= 600 ) && ( A106CamId <= 619 ) ) || ( ( A106CamId >= 701 ) && ( A106CamId <= 799 ) ) || ( ( A106CamId >= 901 ) && ( A106CamId <= 998 ) ) ) )
               {
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV129order)) )
                  {
                     AV129order = AV129order + ",";
                  }
                  AV129order = AV129order + AV31CamAtributo;
               }
            }
            // Marks the tables this field needs. If a name is missing from the table list, cursor
            // 25 is closed and returnInSub = true is passed up to the caller.
            AV41CamTabla = A110CamTabla;
            S131( ) ;
            if (returnInSub)
            {
               pr_default.close(25);
               returnInSub = true;
               if (true) return;
            }
            pr_default.readNext(25);
         }
         pr_default.close(25);
      }

      /// <summary>
      /// Fills AV156TTabla and AV152TOn in parallel. Index 0 is the base table with an empty join
      /// condition. Fixed entries take indexes 1 to 42, then one or two entries are added per row
      /// of cursor 22, then two closing supervisor entries. Entries 38 and 39 and the last two
      /// embed AV170FunAIdMarcas, so it must be set before this runs.
      /// </summary>
      protected void S111( )
      {
         /* 'CARGA DIMENSIONADOR' Routine */
         returnInSub = false;
         AV156TTabla[0] = "FUNCIONA";
         AV152TOn[0] = "";
         AV156TTabla[1] = "CARGOSFU";
         AV152TOn[1] = "FUNCIONA.FunId=CARGOSFU.FunId";
         AV156TTabla[2] = "CARGOS CARGOSF";
         AV152TOn[2] = "CARGOSF.CarId=CARGOSFU.FunCarId";
         AV156TTabla[3] = "HISTORIA";
         AV152TOn[3] = "FUNCIONA.FunId=HISTORIA.FunId";
         AV156TTabla[4] = "CONCEPT";
         AV152TOn[4] = "HISTORIA.HConId=CONCEPT.ConId";
         AV156TTabla[5] = "HORARIOS HORARIOST";
         AV152TOn[5] = "HORARIOST.HorId=FUNCIONA.HorTraId";
         AV156TTabla[6] = "HORARIOS HORARIOSD";
         AV152TOn[6] = "HORARIOSD.HorId=FUNCIONA.HorDesId";
         AV156TTabla[7] = "LOCALES";
         AV152TOn[7] = "LOCALES.LocId=FUNCIONA.LocId";
         AV156TTabla[8] = "LUGARCOB";
         AV152TOn[8] = "LUGARCOB.CobId=FUNCIONA.CobId";
         AV156TTabla[9] = "CARGOSCC";
         AV152TOn[9] = "CARGOSCC.FunId=CARGOSFU.Funid and CARGOSCC.FunAl=CARGOSFU.FunAl";
         AV156TTabla[10] = "CENTROCO CENTROCOM";
         AV152TOn[10] = "CENTROCOM.CCId=HISTORIA.MovCCId";
         AV156TTabla[11] = "LUGARTRA";
         AV152TOn[11] = "LUGARTRA.TraId=CARGOSFU.TraId";
         AV156TTabla[12] = "CARGOS CARGOSM";
         AV152TOn[12] = "CARGOSM.CarId=HISTORIA.MovCarId";
         AV156TTabla[13] = "FICHA";
         AV152TOn[13] = "FICHA.FunId=FUNCIONA.FunId";
         AV156TTabla[14] = "CARGOS CARGOSPT";
         AV152TOn[14] = "CARGOSPT.CarId=CARGOSFU.PTCarId";
         AV156TTabla[15] = "CONCEPT CONCEPTPT";
         AV152TOn[15] = "CONCEPTPT.ConId=CARGOSFU.PtConId";
         AV156TTabla[16] = "LIQUIDAC";
         AV152TOn[16] = "LIQUIDAC.LFunId=FUNCIONA.FunId";
         AV156TTabla[17] = "CONCEPT CONCEPTL";
         AV152TOn[17] = "CONCEPTL.ConId=LIQUIDAC.LConId";
         AV156TTabla[18] = "CENTROCO CENTROCOL";
         AV152TOn[18] = "CENTROCOL.CCId=LIQUIDAC.LMovCCId";
         AV156TTabla[19] = "CARGOS CARGOSL";
         AV152TOn[19] = "CARGOSL.CarId=LIQUIDAC.LMovCarId";
         AV156TTabla[20] = "MOVIMIEN";
         AV152TOn[20] = "MOVIMIEN.MovFunId=FUNCIONA.FunId";
         AV156TTabla[21] = "CONCEPT CONCEPTmov";
         AV152TOn[21] = "CONCEPTMov.ConId=Movimien.ConId";
         AV156TTabla[22] = "CARGOS CARGOSv";
         AV152TOn[22] = "CARGOSv.CarId=MOVIMIEN.MovCarId";
         AV156TTabla[23] = "CENTROCO CENTROCOv";
         AV152TOn[23] = "CENTROCOv.CCId=MOVIMIEN.movccid";
         AV156TTabla[24] = "MARCAS";
         AV152TOn[24] = "MARCAS.FunId=FUNCIONA.Funid";
         AV156TTabla[25] = "CENTROCO CENTROCOF";
         AV152TOn[25] = "CENTROCOF.CCId=CARGOSCC.FunCCId";
         AV156TTabla[26] = "CATEGORI";
         AV152TOn[26] = "CARGOSFU.FunCatId=CATEGORI.CatId";
         AV156TTabla[27] = "CALFER";
         AV152TOn[27] = "CALFER.CalFerId=CARGOSFU.CalFerId";
         AV156TTabla[28] = "APOCON";
         AV152TOn[28] = "APOCON.ApCId=FUNCIONA.FunApCId";
         AV156TTabla[29] = "REFAUXIL";
         AV152TOn[29] = "MOVIMIEN.MovRefAuxi=REFAUXIL.RefAuxId";
         AV156TTabla[30] = "REFAUXIL REFAUXILH";
         AV152TOn[30] = "HISTORIA.HMovRefAux=REFAUXILH.RefAuxId";
         AV156TTabla[31] = "FICCOD";
         AV152TOn[31] = "FICCOD.FicCod=FICHA.FicCod";
         AV156TTabla[32] = "HISLIQ";
         AV152TOn[32] = "HISLIQ.HLCorLiq=HISTORIA.HCorLiq";
         AV156TTabla[33] = "TIPLIQUI";
         AV152TOn[33] = "HISTORIA.TLId=TIPLIQUI.TLId";
         AV156TTabla[34] = "SUPERVIS";
         AV152TOn[34] = "FUNCIONA.GHId=SUPERVIS.SAGhId";
         AV156TTabla[35] = "FUNCIONA FUNCIONASUPT";
         AV152TOn[35] = "FUNCIONASUPT.FunId=SUPERVIS.FunId";
         AV156TTabla[36] = "SUPERVIS SUPERVIST";
         AV152TOn[36] = "FUNCIONA.FunId=SUPERVIST.FunId";
         AV156TTabla[37] = "GRUPOSHO GRUPOSHOSUP";
         AV152TOn[37] = "SUPERVIST.SAGHid=GRUPOSHOSUP.GHid";
         AV156TTabla[38] = "SUPERVI1 SUPERVI1A";
         AV152TOn[38] = "FUNCIONA.FunId = SUPERVI1A.SupFunId and SUPERVI1A.SupFunAId = " + StringUtil.Trim( StringUtil.Str( (decimal)(AV170FunAIdMarcas), 4, 0));
         AV156TTabla[39] = "FUNATRCO FUNATRCOGM";
         AV152TOn[39] = "SUPERVI1A.SupA=FUNATRCOGM.ATRCCod and FUNATRCOGM.FunAId = " + StringUtil.Trim( StringUtil.Str( (decimal)(AV170FunAIdMarcas), 4, 0));
         AV156TTabla[40] = "CARGOSHI";
         AV152TOn[40] = "CARGOSFU.FUNID = CARGOSHI.FUNID AND CARGOSFU.FUNAL = CARGOSHI.FUNAL";
         AV156TTabla[41] = "HORARIOS HORARIOPTU";
         AV152TOn[41] = "HORARIOPTU.HorId=CARGOSFU.HorIdPTU";
         AV156TTabla[42] = "AUMENTF";
         AV152TOn[42] = "AUMENTF.FunId=CARGOSFU.Funid and AUMENTF.FunAl=CARGOSFU.FunAl";
         // AV148TDim is the 1-based count of filled entries. Each new entry first increments it
         // and is then written at index AV148TDim-1.
         AV148TDim = 43;
         /* Using cursor P008U24 */
         pr_default.execute(22);
         while ( (pr_default.getStatus(22) != 101) )
         {
            A1207FunATabla = P008U24_A1207FunATabla[0];
            A1356FunACod = P008U24_A1356FunACod[0];
            A1205FunAId = P008U24_A1205FunAId[0];
            AV148TDim = (short)(AV148TDim+1);
            // The capacity check comes after the increment and before the write, so index
            // AV148TDim-1 is written only when AV148TDim is at most 150.
            S1224 ();
            if (returnInSub)
            {
               pr_default.close(22);
               returnInSub = true;
               if (true) return;
            }
            // Rows with FunATabla "F" join by FunId with FunAL = 0. Any other value joins through
            // CARGOSFU's FunId and FunAL. Example: FunAId 7 with "F" adds "FUNATRVA FUNATRVAF7"
            // with "(FUNATRVAF7.FunId=FUNCIONA.FunId and FUNATRVAF7.FunAL=0 and
            // FUNATRVAF7.FunAId=7)".
            if ( StringUtil.StrCmp(A1207FunATabla, "F") == 0 )
            {
               AV22AliasFunAtrib = "FUNATRVAF" + StringUtil.Trim( StringUtil.Str( (decimal)(A1205FunAId), 10, 0));
               AV156TTabla[AV148TDim-1] = "FUNATRVA " + AV22AliasFunAtrib;
               AV152TOn[AV148TDim-1] = "(" + AV22AliasFunAtrib + ".FunId=FUNCIONA.FunId and " + AV22AliasFunAtrib + ".FunAL=0 and " + AV22AliasFunAtrib + ".FunAId=" + StringUtil.Trim( StringUtil.Str( (decimal)(A1205FunAId), 10, 0)) + ")";
            }
            else
            {
               AV22AliasFunAtrib = "FUNATRVAC" + StringUtil.Trim( StringUtil.Str( (decimal)(A1205FunAId), 10, 0));
               AV156TTabla[AV148TDim-1] = "FUNATRVA " + AV22AliasFunAtrib;
               AV152TOn[AV148TDim-1] = "(" + AV22AliasFunAtrib + ".FunId=CARGOSFU.FunId and " + AV22AliasFunAtrib + ".FunAL=CARGOSFU.FunAL and " + AV22AliasFunAtrib + ".FunAId=" + StringUtil.Trim( StringUtil.Str( (decimal)(A1205FunAId), 10, 0)) + ")";
            }
            // When FunACod is "S", a second entry for the code table is added. Example: FunAId 7
            // adds "FUNATRCO FUNATRCO7", matched on FunAId and on AtrCCod equal to the value
            // alias's FunAValor. Its condition refers to the FUNATRVAF/FUNATRVAC alias created
            // just above.
            if ( StringUtil.StrCmp(A1356FunACod, "S") == 0 )
            {
               AV148TDim = (short)(AV148TDim+1);
               S1224 ();
               if (returnInSub)
               {
                  pr_default.close(22);
                  returnInSub = true;
                  if (true) return;
               }
               AV21Alias = "FUNATRCO" + StringUtil.Trim( StringUtil.Str( (decimal)(A1205FunAId), 10, 0));
               AV156TTabla[AV148TDim-1] = "FUNATRCO " + AV21Alias;
               if ( StringUtil.StrCmp(A1207FunATabla, "F") == 0 )
               {
                  AV152TOn[AV148TDim-1] = "(" + AV22AliasFunAtrib + ".FunId=FUNCIONA.FunId and " + AV22AliasFunAtrib + ".FunAL=0 and " + AV21Alias + ".FunAId=" + AV22AliasFunAtrib + ".FunAId and " + AV21Alias + ".AtrCCod=" + AV22AliasFunAtrib + ".FunAValor)";
               }
               else
               {
                  AV152TOn[AV148TDim-1] = "(" + AV22AliasFunAtrib + ".FunId=FUNCIONA.FunId and " + AV22AliasFunAtrib + ".FunAL=CARGOSFU.FunAL and " + AV21Alias + ".FunAId=" + AV22AliasFunAtrib + ".FunAId and " + AV21Alias + ".AtrCCod=" + AV22AliasFunAtrib + ".FunAValor)";
               }
            }
            pr_default.readNext(22);
         }
         pr_default.close(22);
         AV148TDim = (short)(AV148TDim+1);
         S1224 ();
         if (returnInSub) return;
         AV156TTabla[AV148TDim-1] = "SUPERVI1 SUPERVI1POR";
         // The join uses the alias "FUNATRVAF" followed by AV170FunAIdMarcas, the name the loop
         // gives a row with that FunAId and FunATabla "F". The id is formatted with width 10 there
         // and width 4 in SupFunAId.
         AV152TOn[AV148TDim-1] = "FUNATRVAF" + StringUtil.Trim( StringUtil.Str( (decimal)(AV170FunAIdMarcas), 10, 0)) + ".FUNAVALOR = SUPERVI1POR.SupA and SUPERVI1POR.SupFunAId = " + StringUtil.Trim( StringUtil.Str( (decimal)(AV170FunAIdMarcas), 4, 0));
         AV148TDim = (short)(AV148TDim+1);
         S1224 ();
         if (returnInSub) return;
         // This entry's condition refers to SUPERVI1POR, so it is placed after that entry.
         AV156TTabla[AV148TDim-1] = "FUNCIONA FUNCIONASUP";
         AV152TOn[AV148TDim-1] = "FUNCIONASUP.FunId=SUPERVI1POR.SupFunId";
      }

      /// <summary>
      /// Capacity guard for the table list. When AV148TDim exceeds 150, for example 151, it sets
      /// the error message, AV42cancela = "S" and returnInSub. Otherwise it only clears
      /// returnInSub.
      /// </summary>
      protected void S1224( )
      {
         /* 'PULSO DIMENSIONADOR' Routine */
         returnInSub = false;
         if ( AV148TDim > 150 )
         {
            AV16retMsg = "Excede dimensión de &TTabla() en PWelteTo";
            AV42cancela = "S";
            returnInSub = true;
            if (true) return;
         }
      }
   }

}
