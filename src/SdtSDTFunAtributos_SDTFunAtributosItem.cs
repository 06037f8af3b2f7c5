/*
 * Holds the ten values of one additional-attribute item. Funaid, Funalongitud and Funadecimales
 * are shorts that start at 0, and the other seven are strings that start empty. The constructor
 * takes a context but does not use it. Every new item therefore begins with these defaults until
 * its setters are called.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   /// <summary>
   /// SDT: SDTFunAtributos.SDTFunAtributosItem, an additional employee attribute (FunAtrib)
   /// </summary>
   public class SdtSDTFunAtributos_SDTFunAtributosItem : GxUserType
   {
      public SdtSDTFunAtributos_SDTFunAtributosItem( IGxContext context )
      {
      }

      public short gxTpr_Funaid { get; set; } = 0;
      public string gxTpr_Funadescripcion { get; set; } = "";
      public string gxTpr_Funatabla { get; set; } = "";
      public string gxTpr_Funatipo { get; set; } = "";
      public string gxTpr_Funaobligatorio { get; set; } = "";
      public short gxTpr_Funalongitud { get; set; } = 0;
      public short gxTpr_Funadecimales { get; set; } = 0;
      public string gxTpr_Funavalidacion { get; set; } = "";
      public string gxTpr_Funaayuda { get; set; } = "";
      public string gxTpr_Funamayusculas { get; set; } = "";
   }

}
