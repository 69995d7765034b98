/*
 * Object backed by pattern data, reachable by XPath element, instance and KB object.
 */
using Jalnora.Architecture.Common.Objects;
namespace Jalnora.Packages.Patterns.Objects
{
	public interface IPatternObject
	{
		PatternInstanceElement GetPatternElement(string xpath);
		PatternInstance GetPatternInstanceEx();
		bool PreBuildStep();
		KBObject GetKBObject();
	}
}
