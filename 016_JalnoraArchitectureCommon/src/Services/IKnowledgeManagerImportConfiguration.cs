/*
 * Hands an import the set of export items it should work on.
 */
using System.Collections.Generic;

namespace Jalnora.Architecture.Common.Services
{
	public interface IKnowledgeManagerImportConfiguration
	{
		void SetItems(IEnumerable<IExportItem> items);
	}
}
