/*
 * Resets every working field of the pwelteto procedure to an empty or default value and connects
 * the query result buffers to the data stores. Strings become "", date and time fields become
 * DateTime.MinValue, and the fixed-size string tables are allocated with "" in each slot. Helper
 * objects are built from the shared context. Each P008U… field is a one-element array, and the
 * method hands these arrays in groups to the pr_default provider, so the provider and the fields
 * share the same array objects. Every buffer is allocated before that provider is built, because
 * the provider receives the arrays themselves when it is constructed.
 */
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Storage;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Search;
using System.Xml.Serialization;
namespace GeneXus.Programs
{
public partial class pwelteto : GXProcedure
{
   /// <summary>
   /// Only assigns fields and builds providers, in a fixed order. Its last step sets context.Gx_err
   /// to 0, so an error code left on the context from before does not carry into the run.
   /// </summary>
   public override void initialize( )
   {
      // The return message starts empty, so AV16retMsg reads as "" until something assigns it.
      AV16retMsg = "";
      // Time and date fields start at DateTime.MinValue, not at the current time. AV99horaant,
      // AV126now and GXt_dtime8 further down follow the same rule.
      AV100horaini = (DateTime)(DateTime.MinValue);
      // Built with the procedure's own context, as are AV137SDTWelteTos,
      // AV138SDTWelteTosCamposItem and AV17SDTWelteTosFiltrosItem below, so each receives the same
      // context object the procedure runs with.
      AV19SDTGlobal = new SdtsdtGlobal(context);
      AV27base = "";
      AV134Permisos = "";
      // The file object is created from the physical path that the context reports, not from a
      // relative path.
      AV8file = new GxFile(context.GetPhysicalPath());
      AV137SDTWelteTos = new SdtSDTWelteTos(context);
      scmdbuf = "";
      // Each P008U… field is a one-slot array that holds one value at a time in element 0. A value
      // array such as P008U2_A360CfEmpresa usually has a bool array with the same stem and an n in
      // place of the A, which starts at false.
      P008U2_A360CfEmpresa = new string[] {""} ;
      P008U2_n360CfEmpresa = new bool[] {false} ;
      P008U2_A347CfId = new short[1] ;
      // A360CfEmpresa and AV50cfEmpresa are separate string fields, not the buffer slot above.
      // Clearing them does not touch P008U2_A360CfEmpresa[0], and a new value in that slot does
      // not change them.
      A360CfEmpresa = "";
      AV50cfEmpresa = "";
      AV131ParValorCa = "";
      AV132ParValorFe = DateTime.MinValue;
      P008U3_A709InfId = new short[1] ;
      P008U3_A711InfDetRes = new string[] {""} ;
      // Numeric arrays need no fill step. A new short, int, long or decimal array already holds 0
      // in every slot, while a new string array holds null, which is why only the string arrays
      // here get "" written in.
      P008U3_A713InfAltFila = new decimal[1] ;
      A711InfDetRes = "";
      AV113InfDetRes = "";
      AV119log = "";
      AV144sql = "";
      // The session is fetched once and kept in AV20websession, so later code works with this
      // object instead of asking the context again.
      AV20websession = context.GetSession();
      // P008U4 through P008U8 each get their own A709InfId and A106CamId arrays. The stems repeat,
      // but the arrays are distinct objects, so a value written for one query never lands in
      // another query's slot.
      P008U4_A709InfId = new short[1] ;
      P008U4_A106CamId = new short[1] ;
      P008U4_n106CamId = new bool[] {false} ;
      P008U4_A720InfCorClas = new short[1] ;
      AV65esta = "";
      P008U5_A709InfId = new short[1] ;
      P008U5_A106CamId = new short[1] ;
      P008U5_n106CamId = new bool[] {false} ;
      P008U5_A717InfCorCamp = new short[1] ;
      P008U6_A709InfId = new short[1] ;
      P008U6_A106CamId = new short[1] ;
      P008U6_n106CamId = new bool[] {false} ;
      P008U6_A722InfCorFilt = new short[1] ;
      P008U7_A709InfId = new short[1] ;
      P008U7_A106CamId = new short[1] ;
      P008U7_n106CamId = new bool[] {false} ;
      P008U7_A717InfCorCamp = new short[1] ;
      AV120Mal = "";
      P008U8_A709InfId = new short[1] ;
      P008U8_A106CamId = new short[1] ;
      P008U8_n106CamId = new bool[] {false} ;
      P008U8_A717InfCorCamp = new short[1] ;
      P008U8_A107CamDes = new string[] {""} ;
      P008U8_n107CamDes = new bool[] {false} ;
      A107CamDes = "";
      AV108InfCalTitulo = "";
      AV12InfCalFormula = "";
      AV9InfCalF1 = "";
      AV10InfCalF2 = "";
      AV11InfCalF3 = "";
      AV107InfCalDesde = 0;
      AV13InfCalHasta = 0;
      // Unlike the other text fields, AV14InfCalMesDia starts as one space, not "". Any comparison
      // with "" is false for it until it is reassigned.
      AV14InfCalMesDia = " ";
      AV52ColNombre = "";
      AV155totalFinal = "";
      AV83hayAster = "";
      AV92hayLicenci = "";
      AV82HayACH = "";
      // Creates a 1000-slot string table whose slots start as null. The loop below writes "" into
      // each slot.
      AV38CamEdicion = new string[1000] ;
      for ( GX_I = 1 ; GX_I <= 1000 ; GX_I++ )
      {
         // GX_I counts from 1 and the index is GX_I-1. For example, GX_I = 1 fills slot 0 and GX_I
         // = 1000 fills slot 999. Indexing with GX_I itself would skip slot 0 and throw at 1000.
         // GX_I is a field, so after the loop it holds 1001.
         AV38CamEdicion[GX_I-1] = "";
      }
      AV64esCalculado = "";
      AV93HayTasaBPS = "";
      AV94HayTasaBSE = "";
      AV96HayTopeBPSAgui = "";
      AV95HayTopeBPS = "";
      AV86HayCantLiq = "";
      AV87HayCantMov = "";
      // AV160VecCamDes gets the same 1000-slot length and the same fill as AV38CamEdicion.
      AV160VecCamDes = new string[1000] ;
      for ( GX_I = 1 ; GX_I <= 1000 ; GX_I++ )
      {
         AV160VecCamDes[GX_I-1] = "";
      }
      // AV161VecCamId is also 1000 slots long, but it is a short array, so every slot is already 0
      // and no loop follows.
      AV161VecCamId = new short[1000] ;
      P008U9_A709InfId = new short[1] ;
      P008U9_A115CamPLEdici = new string[] {""} ;
      P008U9_n115CamPLEdici = new bool[] {false} ;
      P008U9_A106CamId = new short[1] ;
      P008U9_n106CamId = new bool[] {false} ;
      P008U9_A107CamDes = new string[] {""} ;
      P008U9_n107CamDes = new bool[] {false} ;
      P008U9_A110CamTabla = new string[] {""} ;
      P008U9_n110CamTabla = new bool[] {false} ;
      P008U9_A111CamAtribut = new string[] {""} ;
      P008U9_n111CamAtribut = new bool[] {false} ;
      P008U9_A112CamSumar = new string[] {""} ;
      P008U9_n112CamSumar = new bool[] {false} ;
      // P008U9_A718InfAncho is a one-slot decimal buffer. It is a different array from the
      // 1000-slot AV106InfAncho table set up further down, and the two have different lengths (1
      // and 1000).
      P008U9_A718InfAncho = new decimal[1] ;
      P008U9_A717InfCorCamp = new short[1] ;
      A115CamPLEdici = "";
      A110CamTabla = "";
      A111CamAtribut = "";
      A112CamSumar = "";
      AV139select = "";
      AV33CamDes = "";
      AV41CamTabla = "";
      AV31CamAtributo = "";
      AV67FecEmision = DateTime.MinValue;
      AV34CamDesCauBaja = "";
      AV68FechaACH = DateTime.MinValue;
      AV117IniAguiACH = DateTime.MinValue;
      AV73FinAguiACH = DateTime.MinValue;
      AV72filtro = "";
      AV32CamConcHL = "";
      AV163where1 = "";
      AV145StrFecha = "";
      AV47Cargo = "";
      AV48CCosto = "";
      AV36CamDesTopeBPS = "";
      AV37CamDesTopeBPSAgui = "";
      AV164Where2 = "";
      AV165Where3 = "";
      // These GXt_char temporaries start as "" like the named text fields, so none of them is null
      // when first read.
      GXt_char6 = "";
      GXt_char5 = "";
      GXt_char4 = "";
      GXt_char2 = "";
      GXt_char1 = "";
      AV166WhereAux = "";
      AV69FechaDesde = DateTime.MinValue;
      AV70FechaHasta = DateTime.MinValue;
      AV141selectg = "";
      AV77group = "";
      // The 1000-slot decimal table starts with 0 in every slot and, unlike the string tables, has
      // no fill loop.
      AV106InfAncho = new decimal[1000] ;
      AV162where = "";
      AV167whereCalculados = "";
      AV81having = "";
      AV110InfCondiciFechaMarcas = "";
      // AV150TFrom, AV156TTabla and AV152TOn are each 150 slots long, and each gets its own loop.
      // Each loop sets GX_I back to 1, so the value 1001 left by the earlier loops has no effect
      // here. After each of these loops GX_I holds 151.
      AV150TFrom = new string[150] ;
      for ( GX_I = 1 ; GX_I <= 150 ; GX_I++ )
      {
         AV150TFrom[GX_I-1] = "";
      }
      AV156TTabla = new string[150] ;
      for ( GX_I = 1 ; GX_I <= 150 ; GX_I++ )
      {
         AV156TTabla[GX_I-1] = "";
      }
      AV74from = "";
      AV152TOn = new string[150] ;
      for ( GX_I = 1 ; GX_I <= 150 ; GX_I++ )
      {
         AV152TOn[GX_I-1] = "";
      }
      cmdBuffer = "";
      AV124NombreTabla = "";
      // P008U10 has a single buffer, a long, and its entry in pr_default lists only that one
      // array.
      P008U10_AV169contador = new long[1] ;
      AV111InfCondTopeBPSAcum = "";
      AV99horaant = (DateTime)(DateTime.MinValue);
      GXt_dtime8 = (DateTime)(DateTime.MinValue);
      AV130orderg = "";
      P008U11_A709InfId = new short[1] ;
      P008U11_A112CamSumar = new string[] {""} ;
      P008U11_n112CamSumar = new bool[] {false} ;
      P008U11_A717InfCorCamp = new short[1] ;
      P008U11_A106CamId = new short[1] ;
      P008U11_n106CamId = new bool[] {false} ;
      P008U11_A107CamDes = new string[] {""} ;
      P008U11_n107CamDes = new bool[] {false} ;
      P008U12_A709InfId = new short[1] ;
      P008U12_A112CamSumar = new string[] {""} ;
      P008U12_n112CamSumar = new bool[] {false} ;
      P008U12_A720InfCorClas = new short[1] ;
      P008U12_A106CamId = new short[1] ;
      P008U12_n106CamId = new bool[] {false} ;
      P008U12_A107CamDes = new string[] {""} ;
      P008U12_n107CamDes = new bool[] {false} ;
      P008U13_A709InfId = new short[1] ;
      P008U13_A106CamId = new short[1] ;
      P008U13_n106CamId = new bool[] {false} ;
      P008U13_A717InfCorCamp = new short[1] ;
      P008U14_A709InfId = new short[1] ;
      P008U14_A724InfCondici = new string[] {""} ;
      P008U14_n724InfCondici = new bool[] {false} ;
      P008U14_A112CamSumar = new string[] {""} ;
      P008U14_n112CamSumar = new bool[] {false} ;
      P008U14_A722InfCorFilt = new short[1] ;
      P008U14_A106CamId = new short[1] ;
      P008U14_n106CamId = new bool[] {false} ;
      P008U14_A107CamDes = new string[] {""} ;
      P008U14_n107CamDes = new bool[] {false} ;
      // A724InfCondici is the plain field for the column that P008U14, P008U20 and P008U29 each
      // buffer separately. Resetting it here leaves those three arrays unchanged.
      A724InfCondici = "";
      P008U15_A709InfId = new short[1] ;
      P008U15_A106CamId = new short[1] ;
      P008U15_n106CamId = new bool[] {false} ;
      P008U15_A717InfCorCamp = new short[1] ;
      P008U16_A709InfId = new short[1] ;
      P008U16_A106CamId = new short[1] ;
      P008U16_n106CamId = new bool[] {false} ;
      P008U16_A720InfCorClas = new short[1] ;
      AV88HayClasCalculo = "";
      AV129order = "";
      P008U17_A709InfId = new short[1] ;
      P008U17_A720InfCorClas = new short[1] ;
      P008U17_A106CamId = new short[1] ;
      P008U17_n106CamId = new bool[] {false} ;
      P008U17_A107CamDes = new string[] {""} ;
      P008U17_n107CamDes = new bool[] {false} ;
      P008U17_A721InfSubtot = new string[] {""} ;
      P008U17_n721InfSubtot = new bool[] {false} ;
      A721InfSubtot = "";
      P008U18_A709InfId = new short[1] ;
      P008U18_A720InfCorClas = new short[1] ;
      P008U18_A106CamId = new short[1] ;
      P008U18_n106CamId = new bool[] {false} ;
      P008U18_A107CamDes = new string[] {""} ;
      P008U18_n107CamDes = new bool[] {false} ;
      P008U19_A709InfId = new short[1] ;
      P008U19_A106CamId = new short[1] ;
      P008U19_n106CamId = new bool[] {false} ;
      P008U19_A717InfCorCamp = new short[1] ;
      P008U20_A709InfId = new short[1] ;
      P008U20_A724InfCondici = new string[] {""} ;
      P008U20_n724InfCondici = new bool[] {false} ;
      P008U20_A722InfCorFilt = new short[1] ;
      P008U20_A106CamId = new short[1] ;
      P008U20_n106CamId = new bool[] {false} ;
      P008U20_A112CamSumar = new string[] {""} ;
      P008U20_n112CamSumar = new bool[] {false} ;
      P008U20_A107CamDes = new string[] {""} ;
      P008U20_n107CamDes = new bool[] {false} ;
      P008U21_A709InfId = new short[1] ;
      P008U21_A106CamId = new short[1] ;
      P008U21_n106CamId = new bool[] {false} ;
      P008U21_A717InfCorCamp = new short[1] ;
      P008U22_A709InfId = new short[1] ;
      P008U22_A106CamId = new short[1] ;
      P008U22_n106CamId = new bool[] {false} ;
      P008U22_A720InfCorClas = new short[1] ;
      GXt_char7 = "";
      // The item object is created once here. Later code that reuses AV138SDTWelteTosCamposItem
      // starts from this instance, not from null.
      AV138SDTWelteTosCamposItem = new SdtSDTWelteTos_CamposItem(context);
      GXKey = "";
      GXEncryptionTmp = "";
      P008U24_A1207FunATabla = new string[] {""} ;
      P008U24_A1356FunACod = new string[] {""} ;
      P008U24_A1205FunAId = new short[1] ;
      A1207FunATabla = "";
      A1356FunACod = "";
      AV22AliasFunAtrib = "";
      AV21Alias = "";
      AV146Tabla = "";
      // P008U25 holds eight int columns plus a short. In its pr_default entry each int array is
      // followed by its flag array, in the order CfBSE8 down to CfBSE1, with CfId last, for 17
      // arrays in all.
      P008U25_A370CfBSE8 = new int[1] ;
      P008U25_n370CfBSE8 = new bool[] {false} ;
      P008U25_A369CfBSE7 = new int[1] ;
      P008U25_n369CfBSE7 = new bool[] {false} ;
      P008U25_A368CfBSE6 = new int[1] ;
      P008U25_n368CfBSE6 = new bool[] {false} ;
      P008U25_A367CfBSE5 = new int[1] ;
      P008U25_n367CfBSE5 = new bool[] {false} ;
      P008U25_A366CfBSE4 = new int[1] ;
      P008U25_n366CfBSE4 = new bool[] {false} ;
      P008U25_A365CfBSE3 = new int[1] ;
      P008U25_n365CfBSE3 = new bool[] {false} ;
      P008U25_A364CfBSE2 = new int[1] ;
      P008U25_n364CfBSE2 = new bool[] {false} ;
      P008U25_A215CfBSE1 = new int[1] ;
      P008U25_n215CfBSE1 = new bool[] {false} ;
      P008U25_A347CfId = new short[1] ;
      P008U26_A709InfId = new short[1] ;
      P008U26_A721InfSubtot = new string[] {""} ;
      P008U26_n721InfSubtot = new bool[] {false} ;
      P008U26_A106CamId = new short[1] ;
      P008U26_n106CamId = new bool[] {false} ;
      P008U26_A720InfCorClas = new short[1] ;
      // In P008U27 the CamId buffer and its flag come first in the pr_default entry, ahead of
      // InfId, while in P008U26 InfId comes first. Each query's entry has its own order.
      P008U27_A106CamId = new short[1] ;
      P008U27_n106CamId = new bool[] {false} ;
      P008U27_A709InfId = new short[1] ;
      P008U27_A721InfSubtot = new string[] {""} ;
      P008U27_n721InfSubtot = new bool[] {false} ;
      P008U27_A111CamAtribut = new string[] {""} ;
      P008U27_n111CamAtribut = new bool[] {false} ;
      P008U27_A107CamDes = new string[] {""} ;
      P008U27_n107CamDes = new bool[] {false} ;
      P008U27_A112CamSumar = new string[] {""} ;
      P008U27_n112CamSumar = new bool[] {false} ;
      P008U27_A110CamTabla = new string[] {""} ;
      P008U27_n110CamTabla = new bool[] {false} ;
      P008U27_A720InfCorClas = new short[1] ;
      AV116InfSubtot = "";
      P008U28_A709InfId = new short[1] ;
      P008U28_A106CamId = new short[1] ;
      P008U28_n106CamId = new bool[] {false} ;
      P008U28_A717InfCorCamp = new short[1] ;
      // P008U29 has the largest buffer set, 20 arrays: ten columns, each followed by its flag,
      // apart from InfId and InfCorFilt, which have none.
      P008U29_A106CamId = new short[1] ;
      P008U29_n106CamId = new bool[] {false} ;
      P008U29_A709InfId = new short[1] ;
      P008U29_A722InfCorFilt = new short[1] ;
      P008U29_A111CamAtribut = new string[] {""} ;
      P008U29_n111CamAtribut = new bool[] {false} ;
      P008U29_A107CamDes = new string[] {""} ;
      P008U29_n107CamDes = new bool[] {false} ;
      P008U29_A723InfFijoEmi = new string[] {""} ;
      P008U29_n723InfFijoEmi = new bool[] {false} ;
      P008U29_A724InfCondici = new string[] {""} ;
      P008U29_n724InfCondici = new bool[] {false} ;
      P008U29_A725InfNot = new string[] {""} ;
      P008U29_n725InfNot = new bool[] {false} ;
      P008U29_A112CamSumar = new string[] {""} ;
      P008U29_n112CamSumar = new bool[] {false} ;
      P008U29_A113CamTipo = new string[] {""} ;
      P008U29_n113CamTipo = new bool[] {false} ;
      P008U29_A110CamTabla = new string[] {""} ;
      P008U29_n110CamTabla = new bool[] {false} ;
      A723InfFijoEmi = "";
      A725InfNot = "";
      A113CamTipo = "";
      AV109InfCondici = "";
      AV114InfNot = "";
      AV17SDTWelteTosFiltrosItem = new SdtSDTWelteTos_FiltrosEmisionItem(context);
      P008U30_A106CamId = new short[1] ;
      P008U30_n106CamId = new bool[] {false} ;
      P008U30_A709InfId = new short[1] ;
      P008U30_A717InfCorCamp = new short[1] ;
      P008U31_A106CamId = new short[1] ;
      P008U31_n106CamId = new bool[] {false} ;
      P008U31_A709InfId = new short[1] ;
      P008U31_A720InfCorClas = new short[1] ;
      AV75funcion = "";
      // AV126now also starts at DateTime.MinValue. It does not hold the current time until it is
      // assigned.
      AV126now = (DateTime)(DateTime.MinValue);
      Gx_msg = "";
      AV135PidioFechaEmision = "";
      AV59DatosSuman = "";
      AV58DatosMin = "";
      P008U33_A112CamSumar = new string[] {""} ;
      P008U33_n112CamSumar = new bool[] {false} ;
      P008U33_A709InfId = new short[1] ;
      P008U33_A717InfCorCamp = new short[1] ;
      P008U33_A106CamId = new short[1] ;
      P008U33_n106CamId = new bool[] {false} ;
      P008U33_A107CamDes = new string[] {""} ;
      P008U33_n107CamDes = new bool[] {false} ;
      AV23aster = "";
      // AV79Groups is 50 slots long and is filled the same way, so GX_I runs to 50 and ends at 51.
      AV79Groups = new string[50] ;
      for ( GX_I = 1 ; GX_I <= 50 ; GX_I++ )
      {
         AV79Groups[GX_I-1] = "";
      }
      P008U34_A106CamId = new short[1] ;
      P008U34_n106CamId = new bool[] {false} ;
      P008U34_A720InfCorClas = new short[1] ;
      P008U34_A709InfId = new short[1] ;
      P008U34_A107CamDes = new string[] {""} ;
      P008U34_n107CamDes = new bool[] {false} ;
      P008U34_A721InfSubtot = new string[] {""} ;
      P008U34_n721InfSubtot = new bool[] {false} ;
      AV140SelectAux = "";
      AV78GroupAux = "";
      // P008U35 lists the same columns in the same order as P008U33, but every array is a new
      // object. The two queries therefore never share a slot, even though their layouts match.
      P008U35_A112CamSumar = new string[] {""} ;
      P008U35_n112CamSumar = new bool[] {false} ;
      P008U35_A709InfId = new short[1] ;
      P008U35_A717InfCorCamp = new short[1] ;
      P008U35_A106CamId = new short[1] ;
      P008U35_n106CamId = new bool[] {false} ;
      P008U35_A107CamDes = new string[] {""} ;
      P008U35_n107CamDes = new bool[] {false} ;
      // pr_tellavio_master and pr_master are built with empty buffer lists, so none of the P008U…
      // arrays are handed to them. Every buffer in this method goes to pr_default.
      pr_tellavio_master = new DataStoreProvider(context, new pwelteto__tellavio_master(),
         new Object[][] {
         }
      );
      pr_master = new DataStoreProvider(context, new pwelteto__master(),
         new Object[][] {
         }
      );
      // The buffer lists are positional. Each inner Object[] carries only the arrays, not their
      // names, so an array's place within its entry and the entry's place in the outer list are
      // what tie a buffer to a column and to a query. The list has 34 entries. Two of them are
      // empty: one sits where a P008U23 entry would fall and one where a P008U32 entry would fall,
      // so every other entry keeps the place that matches its number, from P008U2 first to P008U35
      // last. The flag arrays are passed as separate entries in these lists, so adding or removing
      // one shifts every array after it in that entry.
      pr_default = new DataStoreProvider(context, new pwelteto__default(),
         new Object[][] {
             new Object[] {
            P008U2_A360CfEmpresa, P008U2_n360CfEmpresa, P008U2_A347CfId
            }
            , new Object[] {
            P008U3_A709InfId, P008U3_A711InfDetRes, P008U3_A713InfAltFila
            }
            , new Object[] {
            P008U4_A709InfId, P008U4_A106CamId, P008U4_n106CamId, P008U4_A720InfCorClas
            }
            , new Object[] {
            P008U5_A709InfId, P008U5_A106CamId, P008U5_A717InfCorCamp
            }
            , new Object[] {
            P008U6_A709InfId, P008U6_A106CamId, P008U6_n106CamId, P008U6_A722InfCorFilt
            }
            , new Object[] {
            P008U7_A709InfId, P008U7_A106CamId, P008U7_A717InfCorCamp
            }
            , new Object[] {
            P008U8_A709InfId, P008U8_A106CamId, P008U8_A717InfCorCamp, P008U8_A107CamDes, P008U8_n107CamDes
            }
            , new Object[] {
            P008U9_A709InfId, P008U9_A115CamPLEdici, P008U9_n115CamPLEdici, P008U9_A106CamId, P008U9_A107CamDes, P008U9_n107CamDes, P008U9_A110CamTabla, P008U9_n110CamTabla, P008U9_A111CamAtribut, P008U9_n111CamAtribut,
            P008U9_A112CamSumar, P008U9_n112CamSumar, P008U9_A718InfAncho, P008U9_A717InfCorCamp
            }
            , new Object[] {
            P008U10_AV169contador
            }
            , new Object[] {
            P008U11_A709InfId, P008U11_A112CamSumar, P008U11_n112CamSumar, P008U11_A717InfCorCamp, P008U11_A106CamId, P008U11_A107CamDes, P008U11_n107CamDes
            }
            , new Object[] {
            P008U12_A709InfId, P008U12_A112CamSumar, P008U12_n112CamSumar, P008U12_A720InfCorClas, P008U12_A106CamId, P008U12_n106CamId, P008U12_A107CamDes, P008U12_n107CamDes
            }
            , new Object[] {
            P008U13_A709InfId, P008U13_A106CamId, P008U13_A717InfCorCamp
            }
            , new Object[] {
            P008U14_A709InfId, P008U14_A724InfCondici, P008U14_n724InfCondici, P008U14_A112CamSumar, P008U14_n112CamSumar, P008U14_A722InfCorFilt, P008U14_A106CamId, P008U14_n106CamId, P008U14_A107CamDes, P008U14_n107CamDes
            }
            , new Object[] {
            P008U15_A709InfId, P008U15_A106CamId, P008U15_A717InfCorCamp
            }
            , new Object[] {
            P008U16_A709InfId, P008U16_A106CamId, P008U16_n106CamId, P008U16_A720InfCorClas
            }
            , new Object[] {
            P008U17_A709InfId, P008U17_A720InfCorClas, P008U17_A106CamId, P008U17_n106CamId, P008U17_A107CamDes, P008U17_n107CamDes, P008U17_A721InfSubtot, P008U17_n721InfSubtot
            }
            , new Object[] {
            P008U18_A709InfId, P008U18_A720InfCorClas, P008U18_A106CamId, P008U18_n106CamId, P008U18_A107CamDes, P008U18_n107CamDes
            }
            , new Object[] {
            P008U19_A709InfId, P008U19_A106CamId, P008U19_A717InfCorCamp
            }
            , new Object[] {
            P008U20_A709InfId, P008U20_A724InfCondici, P008U20_n724InfCondici, P008U20_A722InfCorFilt, P008U20_A106CamId, P008U20_n106CamId, P008U20_A112CamSumar, P008U20_n112CamSumar, P008U20_A107CamDes, P008U20_n107CamDes
            }
            , new Object[] {
            P008U21_A709InfId, P008U21_A106CamId, P008U21_A717InfCorCamp
            }
            , new Object[] {
            P008U22_A709InfId, P008U22_A106CamId, P008U22_n106CamId, P008U22_A720InfCorClas
            }
            , new Object[] {
            }
            , new Object[] {
            P008U24_A1207FunATabla, P008U24_A1356FunACod, P008U24_A1205FunAId
            }
            , new Object[] {
            P008U25_A370CfBSE8, P008U25_n370CfBSE8, P008U25_A369CfBSE7, P008U25_n369CfBSE7, P008U25_A368CfBSE6, P008U25_n368CfBSE6, P008U25_A367CfBSE5, P008U25_n367CfBSE5, P008U25_A366CfBSE4, P008U25_n366CfBSE4,
            P008U25_A365CfBSE3, P008U25_n365CfBSE3, P008U25_A364CfBSE2, P008U25_n364CfBSE2, P008U25_A215CfBSE1, P008U25_n215CfBSE1, P008U25_A347CfId
            }
            , new Object[] {
            P008U26_A709InfId, P008U26_A721InfSubtot, P008U26_n721InfSubtot, P008U26_A106CamId, P008U26_n106CamId, P008U26_A720InfCorClas
            }
            , new Object[] {
            P008U27_A106CamId, P008U27_n106CamId, P008U27_A709InfId, P008U27_A721InfSubtot, P008U27_n721InfSubtot, P008U27_A111CamAtribut, P008U27_n111CamAtribut, P008U27_A107CamDes, P008U27_n107CamDes, P008U27_A112CamSumar,
            P008U27_n112CamSumar, P008U27_A110CamTabla, P008U27_n110CamTabla, P008U27_A720InfCorClas
            }
            , new Object[] {
            P008U28_A709InfId, P008U28_A106CamId, P008U28_A717InfCorCamp
            }
            , new Object[] {
            P008U29_A106CamId, P008U29_n106CamId, P008U29_A709InfId, P008U29_A722InfCorFilt, P008U29_A111CamAtribut, P008U29_n111CamAtribut, P008U29_A107CamDes, P008U29_n107CamDes, P008U29_A723InfFijoEmi, P008U29_n723InfFijoEmi,
            P008U29_A724InfCondici, P008U29_n724InfCondici, P008U29_A725InfNot, P008U29_n725InfNot, P008U29_A112CamSumar, P008U29_n112CamSumar, P008U29_A113CamTipo, P008U29_n113CamTipo, P008U29_A110CamTabla, P008U29_n110CamTabla
            }
            , new Object[] {
            P008U30_A106CamId, P008U30_A709InfId, P008U30_A717InfCorCamp
            }
            , new Object[] {
            P008U31_A106CamId, P008U31_n106CamId, P008U31_A709InfId, P008U31_A720InfCorClas
            }
            , new Object[] {
            }
            , new Object[] {
            P008U33_A112CamSumar, P008U33_n112CamSumar, P008U33_A709InfId, P008U33_A717InfCorCamp, P008U33_A106CamId, P008U33_A107CamDes, P008U33_n107CamDes
            }
            , new Object[] {
            P008U34_A106CamId, P008U34_n106CamId, P008U34_A720InfCorClas, P008U34_A709InfId, P008U34_A107CamDes, P008U34_n107CamDes, P008U34_A721InfSubtot, P008U34_n721InfSubtot
            }
            , new Object[] {
            P008U35_A112CamSumar, P008U35_n112CamSumar, P008U35_A709InfId, P008U35_A717InfCorCamp, P008U35_A106CamId, P008U35_A107CamDes, P008U35_n107CamDes
            }
         }
      );
      /* GeneXus formulas. */
      context.Gx_err = 0;
   }

}

}
