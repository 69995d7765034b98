/*
 * Supplies ten fixed name/value pairs of CSS border-style keywords and converts between a name and
 * its value by passing that table to the base lookups GetValue and GetName. GetValues ignores its
 * property bag, GetNonExclusiveValuesSupported always returns false and GetDependencies returns
 * null.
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
    internal sealed class TableClassThemeStyleborder_styleResolver : TableClassThemeStyleResourceResolverBase, IValuesResolver
    {			     
		/// <summary>
		/// One static table shared by all instances, with an empty first pair and each keyword used
		/// as both name and value.
		/// </summary>
		private static ValuesItem[] m_values = 
		new ValuesItem[]
		{
					new ValuesItem("", ""),
					new ValuesItem("none", "none"),
					new ValuesItem("dotted", "dotted"),
					new ValuesItem("dashed", "dashed"),
					new ValuesItem("solid", "solid"),
					new ValuesItem("double", "double"),
					new ValuesItem("groove", "groove"),
					new ValuesItem("ridge", "ridge"),
					new ValuesItem("inset", "inset"),
					new ValuesItem("outset", "outset"),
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
