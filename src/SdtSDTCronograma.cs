/*
 * Holds one day's schedule line for an employee as plain settable properties. pleecronograma fills
 * it from the employee, post and schedule rows, and its callers read it back. Every property
 * starts at 0 or "", and that default is what a caller sees for any field no row supplied.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   /// <summary>
   /// SDT: SDTCronograma, the employee's schedule for one day and shift (pleecronograma), read by pcalcho1
   /// </summary>
   public class SdtSDTCronograma : GxUserType
   {
      /// <summary>
      /// The context argument is not kept, so the object carries only its properties.
      /// </summary>
      public SdtSDTCronograma( IGxContext context )
      {
      }

      /// <summary>
      /// Takes the schedule id of the matched schedule row, so it stays 0 when no row matched.
      /// </summary>
      public short gxTpr_Hmid { get; set; } = 0;
      public string gxTpr_Ghid { get; set; } = "";
      public decimal gxTpr_Hmhing1 { get; set; } = 0;
      public decimal gxTpr_Hmhsal1 { get; set; } = 0;
      public decimal gxTpr_Hmhing2 { get; set; } = 0;
      public decimal gxTpr_Hmhsal2 { get; set; } = 0;
      public decimal gxTpr_Hmcanthsdiarias { get; set; } = 0;
      public decimal gxTpr_Hminihnoc { get; set; } = 0;
      public decimal gxTpr_Hmfinhnoc { get; set; } = 0;
      public decimal gxTpr_Hmhsextrasaut { get; set; } = 0;
      /// <summary>
      /// The Hmcon* values and Croobservaciones are copied as they stand from the schedule row's
      /// concept and observation columns.
      /// </summary>
      public short gxTpr_Hmconhnor { get; set; } = 0;
      public short gxTpr_Hmconhnoc { get; set; } = 0;
      public short gxTpr_Hmconhextras { get; set; } = 0;
      public short gxTpr_Hmconhenoc { get; set; } = 0;
      public short gxTpr_Hmconhsfaltadas { get; set; } = 0;
      public short gxTpr_Hmcondiafaltado { get; set; } = 0;
      public short gxTpr_Hmconjornal { get; set; } = 0;
      public string gxTpr_Croobservaciones { get; set; } = "";
   }

}
