namespace System.Drawing.IconLib {
	/// <summary>
	/// Define las constantes usadas en la función LoadLibraryFX.
	/// </summary>
	[Author("Doe, Jane")]
	internal enum LoadLibraryFlags : int {
		/// <summary>Si se especifica este valor, el sistema no llama a DllMain para el acceso de los threads.
		/// Si no se trabaja con la posibilidad de que la DLL esté siendo cargada en forma dinámica es recomendable
		/// usar DONT_RESOLVE_DLL_REFERENCES, para evitar el tiempo extra que consume este proceso.</summary>
		DONT_RESOLVE_DLL_REFERENCES = 0x00000001,
		/// <summary>Si se especifica, lpFileName es un archivo de módulo y se carga como 
		/// archivo de datos. La función devuelve un valor no nulo que NO es un 
		/// manejador de módulo. El único propósito para obtener este valor es pasar el mismo
		/// a la función LoadResource o EnumResourceTypes, EnumResourceNames o EnumResourceLanguages. 
		/// Esto ofrece una manera segura de cargar un módulo como un archivo de datos mientras se asegura que
		/// no se esté cargando encima datos existentes.</summary>
		LOAD_LIBRARY_AS_DATAFILE = 0x00000002,
		/// <summary>Si se especifica, el sistema utiliza la inserción explícitamente en la ruta de búsqueda 
		/// de las operaciones de mapeado de la DLL. Producir un nombre parcial de ruta para la DLL se produce un error. </summary>
		LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008,
		/// <summary>
		/// Skips code authorization policy checks when loading the module. Members are single bits
		/// matching the Windows loader constants, so they can be combined; LOAD_LIBRARY_AS_DATAFILE
		/// | LOAD_WITH_ALTERED_SEARCH_PATH gives 0x0A.
		/// </summary>
		LOAD_IGNORE_CODE_AUTHZ_LEVEL = 0x00000010
	}//LoadLibraryFlags
}
