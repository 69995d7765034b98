using Jalnora.Common.Properties;

namespace Jalnora.Packages.KnowledgeManager.Services
{
	/// <summary>
	/// The properties the knowledge manager sets on what it reads: IsImporting marks an object whose
	/// properties come from an import (the validators read it by this name).
	/// </summary>
	internal static class KmPropNames
	{
		public static readonly PropDefinition IsImporting = new PropDefinition("IsImporting", typeof(bool));
	}
}
