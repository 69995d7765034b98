/*
 * Extends a structure item with an indexed list of its child items.
 */
using System.Collections.Generic;

namespace Jalnora.Common.Helpers.Structure
{
	public interface IInternalStructureItem : IStructureItem
	{
		IList<IStructureItem> Items { get; }
	}
}
