/*
 * Offers a fixed three-entry list of empty, normal and italic, converting between names and values
 * through the base GetValue and GetName helpers.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class  AttributeSDClassThemeStylesd_font_styleResolver : AttributeSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The leading pair of empty strings gives an empty choice besides normal and italic.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("", ""),
			new ValuesItem("normal", "normal"),
			new ValuesItem("italic", "italic"),
		};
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
