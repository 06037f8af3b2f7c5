/*
 * Holds one report request: thirteen scalar values and three item collections (columns, emission
 * filters and calculation parameters). Numbers start at 0, strings start empty, and dates start at
 * DateTime.MinValue, which the procedures here treat as the empty date. Only the collections
 * depend on the context, which the constructor passes to each of them.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   /// <summary>
   /// SDT: SDTWelteTos, the report request that pwelteto reads and rewrites
   /// </summary>
   public class SdtSDTWelteTos : GxUserType
   {
      public SdtSDTWelteTos( IGxContext context )
      {
         // The three collections are created here, so a fresh request never has a null list and
         // items can be added at once. Each collection gets its item name and the GenteAGv2
         // namespace, and the setters still allow a list to be replaced.
         gxTpr_Campos = new GXBaseCollection<SdtSDTWelteTos_CamposItem>( context, "CamposItem", "GenteAGv2");
         gxTpr_Filtrosemision = new GXBaseCollection<SdtSDTWelteTos_FiltrosEmisionItem>( context, "FiltrosEmisionItem", "GenteAGv2");
         gxTpr_Parametroscalculo = new GXBaseCollection<SdtSDTWelteTos_ParametrosCalculoItem>( context, "ParametrosCalculoItem", "GenteAGv2");
      }

      public short gxTpr_Infid { get; set; } = 0;
      public string gxTpr_Infdes { get; set; } = "";
      public DateTime gxTpr_Fecemision { get; set; } = DateTime.MinValue;
      public int gxTpr_Funid { get; set; } = 0;
      public DateTime gxTpr_Fechaach { get; set; } = DateTime.MinValue;
      public decimal gxTpr_Cotiach { get; set; } = 0;
      public DateTime gxTpr_Iniaguiach { get; set; } = DateTime.MinValue;
      public DateTime gxTpr_Finaguiach { get; set; } = DateTime.MinValue;
      public decimal gxTpr_Topemontepio { get; set; } = 0;
      public decimal gxTpr_Topemontepioafap { get; set; } = 0;
      public string gxTpr_Nombretabla { get; set; } = "";
      public string gxTpr_Filtro { get; set; } = "";
      public string gxTpr_Archivocsv { get; set; } = "";
      public GXBaseCollection<SdtSDTWelteTos_CamposItem> gxTpr_Campos { get; set; }
      public GXBaseCollection<SdtSDTWelteTos_FiltrosEmisionItem> gxTpr_Filtrosemision { get; set; }
      public GXBaseCollection<SdtSDTWelteTos_ParametrosCalculoItem> gxTpr_Parametroscalculo { get; set; }
   }

}
