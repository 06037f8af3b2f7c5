using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// SDT: SDT_Datos_Conexion, the connection data kept under "datos_conexion"
	/// </summary>
	public class SdtSDT_Datos_Conexion : GxUserType
	{
		public SdtSDT_Datos_Conexion( IGxContext context )
		{
		}

		public string gxTpr_Base { get; set; } = "";
		public string gxTpr_Servidor { get; set; } = "";
		/// <summary>
		/// In the session, the user and the password are stored encrypted by pencryp64.
		/// beforeconnectnet decrypts them before it uses them.
		/// </summary>
		public string gxTpr_Usuariobd { get; set; } = "";
		public string gxTpr_Contraseniabd { get; set; } = "";
	}

}
