/*
 * Defines the cell's vertical alignment property: its default is "middle", and it has a fixed
 * four-entry value list returned unfiltered, with name and value lookups over the same static
 * table.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLTBLCELLvAlignResolver : HTMLTBLCELLResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "middle";
            return true;
        }

        #region Values Resolver

        /// <summary>
        /// Each entry pairs a stored value with its display name, so "baseline" maps to "BaseLine".
        /// Unlike the align resolver, this resolver applies no validity filter to the list.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
   new ValuesItem("baseline", "BaseLine"),
   new ValuesItem("bottom", "Bottom"),
   new ValuesItem("middle", "Middle"),
   new ValuesItem("top", "Top")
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

        public bool GetNonExclusiveValuesSupported() { return false; }
        #endregion

        public string[] GetDependencies() { return null; }
	}
}
