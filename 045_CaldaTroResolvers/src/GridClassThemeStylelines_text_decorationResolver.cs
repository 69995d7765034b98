/*
 * Supplies text decoration keywords, led by an empty entry, for a grid theme style property, and
 * each name equals its value. GetValues returns the same static array every time, and
 * GetNonExclusiveValuesSupported returns false. The two lookups delegate to the base class's
 * GetValue and GetName.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStylelines_text_decorationResolver : GridClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
					{ 
						new ValuesItem("", ""), 
						new ValuesItem("none", "none"), 
						new ValuesItem("underline", "underline"), 
						new ValuesItem("overline", "overline"), 
						new ValuesItem("line-through", "line-through"), 
						new ValuesItem("blink", "blink")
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
