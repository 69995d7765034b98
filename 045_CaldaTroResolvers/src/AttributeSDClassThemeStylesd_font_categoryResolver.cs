/*
 * Offers a fixed list of text categories and converts between names and values by handing it to
 * the base GetValue and GetName helpers.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class  AttributeSDClassThemeStylesd_font_categoryResolver : AttributeSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Each named entry pairs a lower-case string with a capitalised one; the first entry pairs
		/// two empty strings.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("", ""),
			new ValuesItem("headline", "Headline"),
			new ValuesItem("subheadline", "Subheadline"),
			new ValuesItem("body", "Body"),
			new ValuesItem("footnote", "Footnote"),
			new ValuesItem("caption1", "Caption1"),
			new ValuesItem("caption2", "Caption2"),
		};
		/// <summary>
		/// Same list for every property bag.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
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
