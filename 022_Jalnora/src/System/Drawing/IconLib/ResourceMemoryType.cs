using System;

namespace System.Drawing.IconLib {
	
	/// <summary>
	/// Define los modos de trabajo de la memoria de los recursos.
	/// </summary>
	[Author("Doe, Jane")]
	[Flags]
	internal enum ResourceMemoryType : ushort{
		/// <summary>Sin definir.</summary>
		None = 0x0000,
		/// <summary>Para el sistema el recurso se puede mover a lo largo de la memoria.</summary>
		Moveable = 0x0010,
		/// <summary>Un recurso puro, es tratado solo como memoria a ser leída, no se maneja su contenido.</summary>
		Pure = 0x0020,
		/// <summary>Durante la inicialización de la aplicación.</summary>
		PreLoad = 0x0040,
		/// <summary>Bits no utilizados.</summary>
		Unknown = 0x1C00,
	}
}
