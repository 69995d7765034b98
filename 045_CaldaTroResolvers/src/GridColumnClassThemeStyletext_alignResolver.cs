/*
 * Supplies the CSS text-align keywords as a fixed list of choices held in a static array, and maps
 * between names and values with helpers from the base class.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class GridColumnClassThemeStyletext_alignResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
        /// <summary>
        /// Five entries: an empty pair, then "left", "right", "center" and "justify", each with a
        /// name equal to its value.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] 
		{ 
			new ValuesItem("" ,""),
			new ValuesItem("left" , "left"),
			new ValuesItem("right" , "right"),
			new ValuesItem("center" , "center"),
			new ValuesItem("justify" , "justify"),
		};

		#region IValuesResolver Members

		/// <summary>
		/// The property bag is not consulted; every call returns the same shared array.
		/// </summary>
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
