/*
 * Supplies text alignment keywords, an empty entry and then left, right, center and justify, with
 * each name equal to its value. GetValues returns the shared static array whatever property bag it
 * is given. Name and value conversions delegate to the base class's GetValue and GetName over that
 * array.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStyletext_alignResolver : GridClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] 
					{ 
						new ValuesItem("", ""),
						new ValuesItem("left", "left"), 
						new ValuesItem("right", "right"), 
						new ValuesItem("center", "center"), 
						new ValuesItem("justify", "justify") 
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
