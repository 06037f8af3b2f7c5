/*
 * Holds one emission filter: a short Camid that starts at 0 and two strings that start empty. The
 * constructor ignores its context.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   /// <summary>
   /// SDT: SDTWelteTos.FiltrosEmisionItem, a filter given at emission
   /// </summary>
   public class SdtSDTWelteTos_FiltrosEmisionItem : GxUserType
   {
      public SdtSDTWelteTos_FiltrosEmisionItem( IGxContext context )
      {
      }

      public short gxTpr_Camid { get; set; } = 0;
      public string gxTpr_Infcondicion { get; set; } = "";
      public string gxTpr_Infnot { get; set; } = "";
   }

}
