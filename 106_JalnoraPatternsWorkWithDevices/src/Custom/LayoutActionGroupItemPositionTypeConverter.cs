using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	/// <summary>
	/// The position of an item in its action group (LayoutActionGroupItemPosition): kept as its
	/// text. Default places it by its priority, Custom by its alignments.
	/// </summary>
	internal class LayoutActionGroupItemPositionTypeConverter : IPatternCustomTypeConverter
	{
		public const string Default = "Default";
		public const string Custom = "Custom";

		public object FromString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion source, string strValue)
		{
			return strValue;
		}

		public string ToString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion target, object value)
		{
			return value == null ? null : value.ToString();
		}
	}
}
