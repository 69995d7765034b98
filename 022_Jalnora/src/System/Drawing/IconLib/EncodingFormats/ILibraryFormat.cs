using System.IO;

namespace System.Drawing.IconLib.EncodingFormats {
	/// <summary>
	/// Interfaz que define los medotos de carga y guardado de los formatos de archivo.
	/// </summary>
	public interface ILibraryFormat {
		/// <summary>
		/// Obtiene un valor que indica si el tipo del stream ha sido reconocido por el encoder de libería de iconos.
		/// </summary>
		/// <param name="stream">Stream de entrada.</param>
		/// <returns>True si el stream es de tipo reconocido.</returns>
		bool IsRecognizedFormat(Stream stream);

		/// <summary>
		/// Guarda el objeto actual en un stream.
		/// </summary>
		/// <param name="singleIcon">Ícono a guardar.</param>
		/// <param name="stream">Stream que soporte escritura.</param>
		void Save(MultiIcon singleIcon, Stream stream);

		/// <summary>
		/// Carga desde un stream el ícono actual.
		/// </summary>
		/// <param name="stream">Stream que soporte lectura.</param>
		MultiIcon Load(Stream stream);		
	}
}
