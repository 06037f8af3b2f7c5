using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   /// <summary>
   /// SDT: SDTWelteTos.ParametrosCalculoItem, the value of a P[n] of the formulas
   /// </summary>
   public class SdtSDTWelteTos_ParametrosCalculoItem : GxUserType
   {
      public SdtSDTWelteTos_ParametrosCalculoItem( IGxContext context )
      {
      }

      /// <summary>
      /// This item has no index field, so its position in ParametrosCalculo gives the n of P[n]. An
      /// unset value reads as 0.
      /// </summary>
      public decimal gxTpr_Valor { get; set; } = 0;
   }

}
