/*
 * Supplies six fixed name/value pairs of CSS position keywords and converts between names and
 * values by passing that table to the base class GetValue and GetName. GetValues returns it
 * without reading the property bag, and GetNonExclusiveValuesSupported always answers false.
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
    internal sealed class TableClassThemeStylepositionResolver : TableClassThemeStyleResourceResolverBase, IValuesResolver
    {			     
		/// <summary>
		/// One static table for all instances; after the empty first pair come the keywords, with
		/// inherit last, each used as both name and value.
		/// </summary>
		private static ValuesItem[] m_values = 
		new ValuesItem[]
		{
					new ValuesItem("", ""),
					new ValuesItem("static", "static"),
					new ValuesItem("relative", "relative"),
					new ValuesItem("absolute", "absolute"),
					new ValuesItem("fixed", "fixed"),
					new ValuesItem("inherit", "inherit"),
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
