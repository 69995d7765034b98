namespace System.Drawing.IconLib {
	/// <summary>
	/// Define los tipos de recurso usado cuando se llama a las funcione FindResource y EnumResources.
	/// </summary>
	[Author("Doe, Jane")]
	internal enum ResourceType : uint {
		/// <summary>
		/// Recurso del tipo Cursor de Mouse.
		/// </summary>
		RT_CURSOR = 1,

		/// <summary>
		/// Recurso del tipo Bitmap.
		/// </summary>
		RT_BITMAP = 2,

		/// <summary>
		/// Recurso del tipo Ícono.
		/// </summary>
		RT_ICON = 3,

		/// <summary>
		/// Recurso del tipo Menu.
		/// </summary>
		RT_MENU = 4,

		/// <summary>
		/// Recurso del tipo Dialogo.
		/// </summary>
		RT_DIALOG = 5,

		/// <summary>
		/// Recurso del tipo Cadena.
		/// </summary>
		RT_STRING = 6,

		/// <summary>
		/// Recurso del tipo Directorio de Fuente.
		/// </summary>
		RT_FONTDIR = 7,

		/// <summary>
		/// Recurso del tipo Fuente.
		/// </summary>
		RT_FONT = 8,

		/// <summary>
		/// Recurso del tipo Acelerador de Fuente.
		/// </summary>
		RT_ACCELERATOR = 9,

		/// <summary>
		/// Recurso del tipo datos de tiempo de ejecución.
		/// </summary>
		RT_RCDATA = 10,

		/// <summary>
		/// Recurso del tipo Tabla de Mensajes.
		/// </summary>
		RT_MESSAGETABLE = 11,

		/// <summary>
		/// Recurso del tipo Grupo de Cursores.
		/// </summary>
		RT_GROUP_CURSOR = 12,

		/// <summary>
		/// Recurso del tipo Grupo de Íconos.
		/// </summary>
		RT_GROUP_ICON = 14,

		/// <summary>
		/// Recurso de información de versiones.
		/// </summary>
		RT_VERSION = 16,

		/// <summary>
		/// Dialog include resource. Values are the Windows resource type IDs, which skip 13, 15 and
		/// 18. Each group type is its single type plus 11: RT_GROUP_ICON 14 is RT_ICON 3 + 11, and
		/// RT_GROUP_CURSOR 12 is RT_CURSOR 1 + 11. Renumbering any member breaks resource lookups.
		/// </summary>
		RT_DLGINCLUDE = 17,

		/// <summary>
		/// Recurso del tipo PlugPlay.
		/// </summary>
		RT_PLUGPLAY = 19,


		/// <summary>
		/// Recurso de seguridad de memoria, para Win95.
		/// </summary>
		RT_VXD = 20,

		/// <summary>
		/// Recurso del tipo Cursor Animación.
		/// </summary>
		RT_ANICURSOR = 21,

		/// <summary>
		/// Recurso del tipo Ícono Animación.
		/// </summary>
		RT_ANIICON = 22,

		/// <summary>
		/// Recurso del tipo página HTML.
		/// </summary>
		RT_HTML = 23,

	}//ResourceType
}
