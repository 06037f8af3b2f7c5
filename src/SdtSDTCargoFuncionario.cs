/*
 * Holds one employee post record: four short values that start at 0 and two strings that start
 * empty. The constructor ignores its context, so every new instance begins with these defaults.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// SDT: SDTCargoFuncionario, the employee's post (CargosFu) that pcargacargofu loads
	/// </summary>
	public class SdtSDTCargoFuncionario : GxUserType
	{
		public SdtSDTCargoFuncionario( IGxContext context )
		{
		}

		public short gxTpr_Funal { get; set; } = 0;
		public string gxTpr_Funmenjor { get; set; } = "";
		public string gxTpr_Funadmobr { get; set; } = "";
		public short gxTpr_Traid { get; set; } = 0;
		public short gxTpr_Funcarid { get; set; } = 0;
		public short gxTpr_Funcatid { get; set; } = 0;
	}

}
