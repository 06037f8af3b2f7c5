using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   /// <summary>
   /// SDT: sdtGlobal, the session globals kept under "global"
   /// </summary>
   public class SdtsdtGlobal : GxUserType
   {
      public SdtsdtGlobal( IGxContext context )
      {
      }

      /// <summary>
      /// Base supplies the database name when the connection data in the session has none.
      /// </summary>
      public string gxTpr_Base { get; set; } = "";
      public string gxTpr_Permisos { get; set; } = "";
   }

}
