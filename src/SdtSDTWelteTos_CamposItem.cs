using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   /// <summary>
   /// SDT: SDTWelteTos.CamposItem, a column of the result
   /// </summary>
   public class SdtSDTWelteTos_CamposItem : GxUserType
   {
      /// <summary>
      /// This item holds only an id and a description. The context argument is not kept.
      /// </summary>
      public SdtSDTWelteTos_CamposItem( IGxContext context )
      {
      }

      public short gxTpr_Camid { get; set; } = 0;
      public string gxTpr_Camdes { get; set; } = "";
   }

}
