using System;

namespace Jalnora.Architecture.Common.Services.KMW
{
	/// <summary>
	/// Where an export file comes from: the knowledge base, its trunk version and the version the
	/// objects were exported from.
	/// </summary>
	[Serializable]
	public class KMSourceInfo
	{
		public Guid KBGuid { get; set; }

		public KMVersionInfo Trunk { get; set; }

		public KMVersionInfo SourceVersion { get; set; }

		/// <summary>
		/// The network path of the knowledge base the file comes from (the team server records it with a lock).
		/// </summary>
		public string UNCPath { get; set; }
	}
}
