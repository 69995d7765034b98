/*
 * Holds four fixed pairs of CSS float keywords and maps names to values and back by giving that
 * table to the base lookups GetValue and GetName. GetValues ignores the property bag, and
 * GetDependencies returns null.
 */
using System.Collections.Generic;
using CaldaTro.Common;
using static CaldaTro.Common.Properties;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resources;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Webcontext;

namespace CaldaTro.Resolvers
{
    internal sealed class TableClassThemeStylefloatResolver : TableClassThemeStyleResourceResolverBase, IValuesResolver
    {			     
		/// <summary>
		/// Static, shared by every instance and returned as is by GetValues; each keyword is both
		/// the name and the value, after an empty first pair.
		/// </summary>
		private static ValuesItem[] m_values = 
		new ValuesItem[]
		{
					new ValuesItem("", ""),
					new ValuesItem("none", "none"),
					new ValuesItem("left", "left"),
					new ValuesItem("right", "right"),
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
