/*
 * Contract for factories that add a new pattern element under a parent, and say whether they suit
 * group items.
 */
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Custom;


namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface ILayoutItemFactory
	{
		bool ValidForGroupItem { get; }
		PatternInstanceElement AddNewElement(IPatternElementFactory factory, PatternInstanceElement parent);
	}
}
