/*
 * Supplies the CSS vertical-align keywords as a fixed list of choices held in a static array, and
 * converts between names and values with inherited helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class GridColumnClassThemeStylevertical_alignResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
        /// <summary>
        /// An empty pair comes first, then eight keywords from "baseline" to "text-bottom", each
        /// name equal to its value. GetValues returns this array whatever property bag it receives.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] 
		{ 
			new ValuesItem("" ,""),
			new ValuesItem("baseline" , "baseline"),
			new ValuesItem("sub" , "sub"),
			new ValuesItem("super" , "super"),
			new ValuesItem("top" , "top"),
			new ValuesItem("text-top" , "text-top"),
			new ValuesItem("middle" , "middle"),
			new ValuesItem("bottom" , "bottom"),
			new ValuesItem("text-bottom" , "text-bottom"),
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
