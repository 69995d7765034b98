/*
 * Supplies a fixed list of border style keywords for a grid theme style property, and each entry
 * pairs a name with the same string as its value. GetValues ignores its property bag and returns
 * the shared static array. The name and value lookups pass that same array to the base class's
 * GetValue and GetName.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStyleborder_styleResolver : GridClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] 
					{ 
						new ValuesItem("", ""), 
						new ValuesItem("none", "none"), 
						new ValuesItem("dotted", "dotted"), 
						new ValuesItem("dashed", "dashed"), 
						new ValuesItem("solid", "solid"), 
						new ValuesItem("double", "double"), 
						new ValuesItem("groove", "groove"), 
						new ValuesItem("ridge", "ridge"), 
						new ValuesItem("inset", "inset"), 
						new ValuesItem("outset", "outset")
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
