/*
 * Supplies fourteen fixed name/value pairs of CSS font-weight keywords and numeric weights and
 * converts between a name and its value by giving that table to the base lookups GetValue and
 * GetName. GetValues ignores its property bag, GetNonExclusiveValuesSupported returns false and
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
    internal sealed class TableClassThemeStylelines_font_weightResolver : TableClassThemeStyleResourceResolverBase, IValuesResolver
    {			     
		/// <summary>
		/// Static and shared by all instances; the numeric weights 100 through 900 are stored as
		/// strings, not numbers, so a name such as "700" pairs with the string value "700".
		/// </summary>
		private static ValuesItem[] m_values = 
		new ValuesItem[]
		{
					new ValuesItem("", ""),
					new ValuesItem("normal", "normal"),
					new ValuesItem("bold", "bold"),
					new ValuesItem("bolder", "bolder"),
					new ValuesItem("lighter", "lighter"),
					new ValuesItem("100", "100"),
					new ValuesItem("200", "200"),
					new ValuesItem("300", "300"),
					new ValuesItem("400", "400"),
					new ValuesItem("500", "500"),
					new ValuesItem("600", "600"),
					new ValuesItem("700", "700"),
					new ValuesItem("800", "800"),
					new ValuesItem("900", "900"),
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
