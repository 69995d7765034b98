/*
 * Supplies font style keywords, led by an empty entry, for a grid theme style property, and each
 * name equals its value. GetValues returns the shared static array whatever property bag it is
 * given. The name and value lookups delegate to the base class's GetValue and GetName over that
 * array.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStyletitle_font_styleResolver : GridClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] 
					{ 
						new ValuesItem("", ""),
						new ValuesItem("normal", "normal"), 
						new ValuesItem("italic", "italic"), 
						new ValuesItem("oblique", "oblique") 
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
