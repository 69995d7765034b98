/*
 * Offers the CSS text-overflow keywords as a fixed, static list of choices, and passes conversion
 * between names and values to inherited lookup helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class GridColumnClassThemeStyletext_overflowResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
        /// <summary>
        /// Only three entries: an empty pair, "clip" and "ellipsis". GetValues returns this same
        /// array for any property bag.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] 
		{ 
			new ValuesItem("" ,""),
			new ValuesItem("clip" , "clip"),
			new ValuesItem("ellipsis" , "ellipsis"),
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
