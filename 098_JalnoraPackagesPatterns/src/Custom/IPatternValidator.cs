/*
 * Validates pattern data and locates errors. Validate returns a bool and writes its messages to
 * output, and GetPositionPart maps an element and attribute name to a KB object part.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Packages.Patterns.Objects;
namespace Jalnora.Packages.Patterns.Custom
{
	public interface IPatternValidator
	{
		bool Validate(PatternBase patternObj, OutputMessages output);
		KBObjectPart GetPositionPart(PatternInstanceElement element, string attributeName);
	}
}
