using System.Collections.Generic;

using Jalnora.Architecture.Common.Services;

namespace Jalnora.Packages.KnowledgeManager.Services
{
	/// <summary>
	/// Per-session state for the import/export wizard; Cancel starts false and the cached lists
	/// start empty.
	/// </summary>
	internal class KmwSessionState
	{
		internal bool Cancel = false;
		// Cache the list of imports and exports to avoid searching again
		internal readonly List<IKnowledgeManagerImport> Imports = new List<IKnowledgeManagerImport>();
		internal readonly List<IKnowledgeManagerExport> Exports = new List<IKnowledgeManagerExport>();
	}
}
