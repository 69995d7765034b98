/*
 * Supplies three choices for a font variant property: an empty entry, "normal" and "small-caps",
 * each name equal to its value. GetValues returns the shared static array. The name and value
 * conversions delegate to the base class's GetValue and GetName over that array.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStylelines_font_variantResolver : GridClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] 
					{ 
						new ValuesItem("", ""), 
						new ValuesItem("normal", "normal"), 
						new ValuesItem("small-caps", "small-caps")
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
