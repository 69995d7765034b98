namespace System.Drawing.IconLib {
	/// <summary>
	/// Indica el formato usado por la imagen en un icono.
	/// </summary>
	[Author("Doe, Jane")]
	public enum IconImageFormat {
		/// <summary>
		/// Formato de imagen Windows Bitmap.
		/// </summary>
		BMP = 0x0000,

		/// <summary>
		/// Formato de imagen PNG, Win XP.
		/// </summary>
		PNG = 0x0005,

		/// <summary>
		/// Formato Desconocido.
		/// </summary>
		UNKNOWN = 0x00FF
	}
}
