/*
 * Supplies text transform keywords, led by an empty entry, for a grid theme style property, and
 * each name equals its value. GetValues returns the one static array shared by all instances. The
 * name and value conversions pass that array to the base class's GetValue and GetName.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStyletext_transformResolver : GridClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] 
					{ 
						new ValuesItem("", ""), 
						new ValuesItem("none", "none"), 
						new ValuesItem("capitalize", "capitalize"), 
						new ValuesItem("uppercase", "uppercase"), 
						new ValuesItem("lowercase", "lowercase") 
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
