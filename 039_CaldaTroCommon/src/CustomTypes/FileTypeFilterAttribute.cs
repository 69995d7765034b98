using Jalnora.Common.Properties;
using System;

namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// Atributo para especificar los tipos de Imagenes y documentos validos para la Propiedad 
	/// del tipo <see cref="CaldaTro.Common.CustomTypes.GxImageOrDocument"/>.
	/// </summary>
	public class FileTypeFilterAttribute : Attribute
	{
		/// <summary>
		/// Inicializa una nueva instancia de esta clase.
		/// </summary>
		public FileTypeFilterAttribute()
			: base()
		{ }

		/// <summary>
		/// Inicializa una nueva instancia de esta clase y define los filtros de extensiones de archivos. 
		/// </summary>
		/// <param name="args">Un apuntador a una instancia de <see cref="Jalnora.Common.Properties.CustomAttributeArgument"/> que define los filtros.</param>
		public FileTypeFilterAttribute(CustomAttributeArgument args)
			: base()
		{
			// Only the "Filter" argument is read; any other argument passed to the attribute is
			// ignored.
			Filter = args.GetValue("Filter");
		}

		/// <summary>
		/// Un apuntador a una cadena que indica los filtros de extensiones aceptados.
		/// Los filtros se indican de la siguiente forma:
		/// "{Descripcion}|{ExtensionDelimitadaPorPuntoComa}"
		/// Los delimitadores '|' se usan para separar campos y ';' para los multiples filtros de extensiones
		/// </summary>
		public string Filter { get; set; }
	}
}
