using System.Collections.Generic;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Packages.NormeTra.Tasks
{
	/// <summary>
	/// An import the team server runs for a client (a commit or an update) over the knowledge manager's import:
	/// when the import succeeds, the imported objects get the import's version date and, on a commit, their locks
	/// are released.
	/// </summary>
	internal abstract class KnowledgeManagerServerBaseImport : KnowledgeManagerVirtualImport
	{
		protected KnowledgeManagerServerBaseImport(KnowledgeManagerVirtualImport baseImport)
			: base(baseImport)
		{
		}

		protected abstract bool IsUpdate();

		protected abstract bool IsCommit();

		protected abstract void UnlockObjects();

		protected abstract void UpdateVersionsDate();

		protected override bool ImportAll(IEnumerable<IExportItem> items, IEnumerable<ExportAction> actions, ref bool bRestore)
		{
			bool result = base.ImportAll(items, actions, ref bRestore);
			if (result)
			{
				UpdateVersionsDate();
				if (IsCommit())
					UnlockObjects();
			}
			return result;
		}
	}
}
