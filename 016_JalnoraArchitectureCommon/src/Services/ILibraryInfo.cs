using System;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Provides information about a shared GXM database folder, normally GXM.
	/// </summary>
	public interface ILibraryInfo 
	{
		/// <summary>
		/// Gets the name of the shared database folder.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Gets the last lapi update timestamp
		/// </summary>
		DateTime ApiLastUpdate { get; }

		/// <summary>
		/// Gets the last gxl file timestamp
		/// </summary>
		DateTime GetLastFileTimestamp(string filePath);

		/// <summary>
		/// Sets the last GXL file timestamp
		/// </summary>
		void SetLastFileTimestamp(string filePath, DateTime dt);

		/// <summary>
		/// Gets or sets the last language update. This value is used to identify 
		/// whether the native language objects need updating from the GXL files.
		/// <remarks>
		/// The value has no known meaning at API level and is reserved for use 
		/// by GeneXus GXL parsers setting the GXL files.
		/// </remarks>
		/// </summary>
		DateTime LanguageLastUpdate { get; set; }
	}
}
