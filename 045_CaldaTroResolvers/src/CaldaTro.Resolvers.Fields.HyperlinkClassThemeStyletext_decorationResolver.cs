/*
 * Offers a fixed set of text decoration keywords and converts between names and values by handing
 * one static table to the base class GetValue and GetName. GetNonExclusiveValuesSupported answers
 * false and GetDependencies returns null.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	internal sealed class HyperlinkClassThemeStyletext_decorationResolver : HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{
		/// <summary>
		/// Six entries: an empty pair, then five keywords whose name and value are identical.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("underline", "underline"),
			new ValuesItem("overline", "overline"),
			new ValuesItem("line-through", "line-through"),
			new ValuesItem("blink", "blink")
		};
		/// <summary>
		/// Returns the shared static array regardless of propertyBag.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return HyperlinkClassThemeStyletext_decorationResolver.m_values;
		}
		public object GetValueFromName(string name)
		{
			return base.GetValue(HyperlinkClassThemeStyletext_decorationResolver.m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return base.GetName(HyperlinkClassThemeStyletext_decorationResolver.m_values, value);
		}
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
