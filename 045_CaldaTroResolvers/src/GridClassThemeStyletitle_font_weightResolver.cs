/*
 * Supplies font weight choices for a grid theme style property: an empty entry, four keywords and
 * the nine numeric weights, each name equal to its value. GetValues returns the shared static
 * array, and both lookups delegate to the base class's GetValue and GetName over that array.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStyletitle_font_weightResolver : GridClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The numeric weights are stored as strings such as "700", not as integers, so every value
		/// in this list is a string.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] 
					{ 
						new ValuesItem("", ""), 
						new ValuesItem("normal", "normal"), 
						new ValuesItem("bold", "bold"), 
						new ValuesItem("bolder", "bolder"), 
						new ValuesItem("lighter", "lighter"), 
						new ValuesItem("100", "100"), 
						new ValuesItem("200", "200"), 
						new ValuesItem("300", "300"), 
						new ValuesItem("400", "400"), 
						new ValuesItem("500", "500"), 
						new ValuesItem("600", "600"), 
						new ValuesItem("700", "700"), 
						new ValuesItem("800", "800"), 
						new ValuesItem("900", "900")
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
