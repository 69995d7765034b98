/*
 * Shows tree-edited properties in a combo as read-only count summaries. "ordersProperty" shows its
 * order count and "searchProperty" its filter count, and any other case shows an empty string.
 * FromString always returns null.
 */
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class PatternTreeTypeConverter : IPatternCustomTypeConverter
	{
		#region IPatternCustomTypeConverter Members
		public object FromString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion source, string strValue)
		{
			return null; //ReadOnly managed through Designer (UITypeEditor must be a TextBoxCustomPropertyModalEditor)
		}

		public string ToString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion target, object value)
		{
			if (target == CustomTypeConversion.ComboBox && element != null && attribute != null)
			{
				if (attribute.Name == "ordersProperty")
				{
					int count = element.SelectElements("orders/order").Count;
					// The singular is used only for exactly one: 0 gives "(0 orders)" and 1 gives
					// "(1 order)".
					return string.Format("({0} order{1})", count, count == 1 ? "" : "s");
				}
				if (attribute.Name == "searchProperty")
				{
					// Any number of search/attribute entries counts as one filter, plus one per
					// advanced filterAttribute: 3 search attributes and 2 advanced ones give "(3
					// filters)".
					int count = (element.SelectElements("search/attribute").Count > 0 ? 1 : 0) + element.SelectElements("advanced/filterAttribute").Count;
					return string.Format("({0} filter{1})", count, count == 1 ? "" : "s");
				}
			}
			return string.Empty;
		}
		#endregion
	}
}
