/*
 * Supplies eighteen fixed name/value pairs of CSS display keywords and converts between a name and
 * its value by passing that table to the base class lookups GetValue and GetName. GetValues
 * returns the table without reading the property bag, so the choices and their order never vary.
 * GetNonExclusiveValuesSupported always answers false and GetDependencies returns null.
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
    internal sealed class TableClassThemeStyledisplayResolver : TableClassThemeStyleResourceResolverBase, IValuesResolver
    {			     
		/// <summary>
		/// One static array shared by all instances; after the empty first pair the entries keep
		/// this order, with inherit placed among the layout keywords and none last, and each
		/// keyword is used as both name and value.
		/// </summary>
		private static ValuesItem[] m_values = 
		new ValuesItem[]
		{
					new ValuesItem("", ""),
					new ValuesItem("block", "block"),
					new ValuesItem("inline", "inline"),
					new ValuesItem("list-item", "list-item"),
					new ValuesItem("inherit", "inherit"),
					new ValuesItem("inline-block", "inline-block"),
					new ValuesItem("run-in", "run-in"),
					new ValuesItem("table", "table"),
					new ValuesItem("inline-table", "inline-table"),
					new ValuesItem("table-caption", "table-caption"),
					new ValuesItem("table-cell", "table-cell"),
					new ValuesItem("table-column", "table-column"),
					new ValuesItem("table-row", "table-row"),
					new ValuesItem("table-row-group", "table-row-group"),
					new ValuesItem("table-column-group", "table-column-group"),
					new ValuesItem("table-footer-group", "table-footer-group"),
					new ValuesItem("table-header-group", "table-header-group"),
					new ValuesItem("none", "none"),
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
