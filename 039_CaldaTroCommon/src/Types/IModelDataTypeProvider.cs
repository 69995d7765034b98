/*
 * Declares a source of structured-type information for one knowledge base and model, queried by
 * name hint; the SDT query also chooses whether to include all levels.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Types
{
	public interface IModelDataTypeProvider
	{
		KnowledgeBase KB { get; }

		KBModel Model { get; }

		IEnumerable<StructuredTypeInfo> GetSdtTypes(bool allLevels, string nameHint);

		IEnumerable<StructuredTypeInfo> GetTransactionTypes(string nameHint);
	}
}
