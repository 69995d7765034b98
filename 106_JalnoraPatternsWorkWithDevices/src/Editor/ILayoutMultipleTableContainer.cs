/*
 * Contract for containers that hold several layout tables, with a get and set mapping from child
 * elements to their table.
 */
using System.Collections.Generic;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface ILayoutMultipleTableContainer
	{
		IEnumerable<ILayoutTable> Tables { get; }
		ILayoutTable GetTableForChildrenElement(PatternInstanceElement element);
		void SetTableForChildrenElement(ILayoutTable table, PatternInstanceElement element);
	}
}
