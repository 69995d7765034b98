/*
 * Supplies vertical alignment keywords for a grid theme style property, and each name is paired
 * with an identical string value. GetValues ignores the property bag and returns the one static
 * array shared by every instance. The name and value conversions pass that array to the base
 * class's GetValue and GetName.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStylevertical_alignResolver : GridClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Eight keywords follow the empty entry, and this order is the order GetValues returns.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] 
					{ 
						new ValuesItem("", ""),
						new ValuesItem("baseline", "baseline"), 
						new ValuesItem("sub", "sub"), 
						new ValuesItem("super", "super"), 
						new ValuesItem("top", "top"), 
						new ValuesItem("text-top", "text-top"), 
						new ValuesItem("middle", "middle"), 
						new ValuesItem("bottom", "bottom"), 
						new ValuesItem("text-bottom", "text-bottom")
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
