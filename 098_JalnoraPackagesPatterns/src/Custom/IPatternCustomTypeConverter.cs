using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Converts the values of a custom attribute type from and to their text for the given use.
	/// </summary>
	public interface IPatternCustomTypeConverter
	{
		object FromString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion source, string strValue);
		string ToString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion target, object value);
	}
}
