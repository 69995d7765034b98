/*
 * Looks up a converter and an editor for a custom attribute type, both keyed by the same string
 * type id.
 */
using Jalnora.Packages.Patterns.Specification;
namespace Jalnora.Packages.Patterns.Custom
{
	public interface IPatternCustomTypeSupport
	{
		IPatternCustomTypeConverter GetTypeConverter(string typeId);
		IPatternCustomTypeEditor GetTypeEditor(string typeId);
	}
}
