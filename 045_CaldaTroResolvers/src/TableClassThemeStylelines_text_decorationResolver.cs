/*
 * Holds six fixed name/value pairs of CSS text-decoration keywords and maps names to values and
 * back by passing that table to the base class GetValue and GetName. GetValues returns it
 * regardless of the property bag, and GetNonExclusiveValuesSupported returns false.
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
    internal sealed class TableClassThemeStylelines_text_decorationResolver : TableClassThemeStyleResourceResolverBase, IValuesResolver
    {			     
		/// <summary>
		/// One static table for all instances; each keyword is both name and value, and the list
		/// begins with an empty pair.
		/// </summary>
		private static ValuesItem[] m_values = 
		new ValuesItem[]
		{
					new ValuesItem("", ""),
					new ValuesItem("none", "none"),
					new ValuesItem("underline", "underline"),
					new ValuesItem("overline", "overline"),
					new ValuesItem("line-through", "line-through"),
					new ValuesItem("blink", "blink"),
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
