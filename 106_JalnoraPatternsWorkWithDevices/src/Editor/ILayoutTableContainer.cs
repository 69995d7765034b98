/*
 * Contract for a container with a settable main table and its table element.
 */
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface ILayoutTableContainer
	{
		ILayoutTable MainTable { get; set; }
		PatternInstanceElement TableElement { get; }
	}
}
