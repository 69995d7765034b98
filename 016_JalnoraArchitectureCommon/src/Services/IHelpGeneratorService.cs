using System;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Generates application help
	/// </summary>
	public interface IHelpGeneratorService : IGxService
	{
		/// <summary>
		/// Sent to check whether an object should be mapped to a topic
		/// </summary>
		event EventHandler<KBObjectStatusArgs> KBObjectRequest;

		/// <summary>
		/// Generates the help. Returns true on success
		/// </summary>
        bool Generate(ApplicationHelpGeneratorOptions options);

		/// <summary>
		/// Generates application help. Returns true on success
		/// </summary>
		/// <param name="options">The options used to genearte the help.</param>
		/// <param name="listener">The listener to be used to report progress.</param>
		bool Generate(ApplicationHelpGeneratorOptions options, IProgressListener listener);

		/// <summary>
		/// Imports descriptions from a GXL file. Returns true on success.
		/// </summary>
		/// <param name="options">The options used to import application help descriptions.</param>
		bool Import(string gxlFileName, ApplicationHelpImportOptions options);

        /// <summary>
        /// Imports descriptions from a GXL file. Returns true on success.
        /// </summary>
        /// <param name="options">The options used to import application help descriptions.</param>
		/// <param name="listener">The listener to be used to report progress.</param>
		bool Import(string gxlFileName, ApplicationHelpImportOptions options, IProgressListener listener);
	}
}
