/*
 * Position inside a pattern, resolvable to an element of a given pattern object.
 */
using Jalnora.Architecture.Common.Location;
using Jalnora.Common.Location;
using Jalnora.Packages.Patterns.Definition;
namespace Jalnora.Packages.Patterns.Objects
{
	public interface IPatternPosition : IKBObjectPosition, IPosition
	{
		PatternDefinition Pattern
		{
			get;
		}
		PatternInstanceElement GetElement(PatternBase patternBase);
	}
}
