namespace System.Drawing.IconLib {
	/// <summary>
	/// Indica el formato usado al guardar un objeto MultiIcon.
	/// </summary>
	[Author("Doe, Jane")]
	public enum MultiIconFormat {
		/// <summary>
		/// Icono simple, extensión ".ico".
		/// </summary>
		ICO = 0x0000001,
		/// <summary>
		/// Librería de iconos, extensión ".icl".
		/// </summary>
		ICL = 0x0000002,
		/// <summary>
		/// Librería de iconos, extensión ".dll"
		/// </summary>
		DLL = 0x0000003,
		/// <summary>
		/// Archivo ejecutable, extensión ".exe".
		/// </summary>
		EXE = 0x0000004,
		/// <summary>
		/// controles de Active-X, extensión ".ocx".
		/// </summary>
		OCX = 0x0000005,
		/// <summary>
		/// Panel de control, extensión ".cpl"
		/// </summary>
		CPL = 0x0000006,
		/// <summary>
		/// Código fuente incrustado, ".rc"
		/// </summary>
		SRC = 0x0000007
	}
}
