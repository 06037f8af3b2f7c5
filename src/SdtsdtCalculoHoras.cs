/*
 * Holds the result of one hours calculation. Its decimal quantities and short counts all start at
 * 0, and two string lists hold notices and errors. Nothing here computes the numbers; they stay 0
 * until a caller sets them.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   /// <summary>
   /// SDT: sdtCalculoHoras, the hours of one mark against its schedule (pcalcho1), with its notices and errors
   /// </summary>
   public class SdtsdtCalculoHoras : GxUserType
   {
      public SdtsdtCalculoHoras( IGxContext context )
      {
         // Both message lists are created empty in the constructor, so code can add a notice or an
         // error to a fresh instance without first checking for null.
         gxTpr_Avisos = new GxSimpleCollection<string>();
         gxTpr_Errores = new GxSimpleCollection<string>();
      }

      public decimal gxTpr_Marhsnormales { get; set; } = 0;
      public decimal gxTpr_Marhsnocturnas { get; set; } = 0;
      public decimal gxTpr_Marhsextras { get; set; } = 0;
      public decimal gxTpr_Marhsextnocturnas { get; set; } = 0;
      public decimal gxTpr_Marhsfaltadas { get; set; } = 0;
      public short gxTpr_Mardiafaltado { get; set; } = 0;
      public short gxTpr_Marjornaltra { get; set; } = 0;
      public short gxTpr_Marcntlt { get; set; } = 0;
      public decimal gxTpr_Marminlt { get; set; } = 0;
      public decimal gxTpr_Mhtottrabajado { get; set; } = 0;
      public decimal gxTpr_Mhdescanso { get; set; } = 0;
      public decimal gxTpr_Mhtrabmas { get; set; } = 0;
      public decimal gxTpr_Mhtrabmenos { get; set; } = 0;
      public decimal gxTpr_Mhltarde { get; set; } = 0;
      public decimal gxTpr_Mhretanterior { get; set; } = 0;
      public short gxTpr_Mcntltarde { get; set; } = 0;
      public short gxTpr_Mcntranterior { get; set; } = 0;
      public decimal gxTpr_Marhsdpt { get; set; } = 0;
      public decimal gxTpr_Marhshde { get; set; } = 0;
      public GxSimpleCollection<string> gxTpr_Avisos { get; set; }
      public GxSimpleCollection<string> gxTpr_Errores { get; set; }
   }

}
