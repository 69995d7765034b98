namespace System.Drawing.IconLib {
	/// <summary>
	/// Algunas "Firmas" usadas en el análisis de los archivos.
	/// </summary>
	[Author("Doe, Jane")]
	internal enum HeaderSignatures : int {
		/// <summary>
		/// Two ASCII letters read as a little-endian word: bytes 'M','Z' give 0x5A4D.
		/// </summary>
		IMAGE_DOS_SIGNATURE = 0x5A4D, // MZ "" o Números MZ
		IMAGE_OS2_SIGNATURE = 0x454E, // NE "" o Ejecutables de Próposito General New versions
		IMAGE_NT_SIGNATURE = 0x4550 // PE "" o Ejecutables File Formats 32 Bits
	}//HeaderSignatures
}
