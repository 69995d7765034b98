/*
 * Offers a fixed list of CSS border-style keywords as choices, and converts between a choice's
 * name and its value through helpers inherited from the base class. The list is static, so every
 * instance shares the same array.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class GridColumnClassThemeStyleborder_styleResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
        /// <summary>
        /// Each entry uses the same text for its name and its value, for example "groove" to
        /// "groove". The first entry is empty in both.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] 
		{ 
			new ValuesItem("" ,""),
			new ValuesItem("none" , "none"),
			new ValuesItem("dotted" , "dotted"),
			new ValuesItem("dashed" , "dashed"),
			new ValuesItem("solid" , "solid"),
			new ValuesItem("double" , "double"),
			new ValuesItem("groove" , "groove"),
			new ValuesItem("ridge" , "ridge"),
			new ValuesItem("inset" , "inset"),
			new ValuesItem("outset" , "outset"),
		};

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
    }
}
