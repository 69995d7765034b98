/*
 * Supplies nine fixed name/value pairs of CSS list-style-type keywords and converts between a name
 * and its value by passing that table to the base class GetValue and GetName. GetValues ignores
 * the property bag, GetNonExclusiveValuesSupported returns false and GetDependencies returns null.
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
    internal sealed class TableClassThemeStylelist_style_typeResolver : TableClassThemeStyleResourceResolverBase, IValuesResolver
    {			     
		/// <summary>
		/// Static table shared by all instances; only the keywords listed here are offered, each as
		/// both name and value, after an empty first pair.
		/// </summary>
		private static ValuesItem[] m_values = 
		new ValuesItem[]
		{
					new ValuesItem("", ""),
					new ValuesItem("none", "none"),
					new ValuesItem("disc", "disc"),
					new ValuesItem("circle", "circle"),
					new ValuesItem("square", "square"),
					new ValuesItem("decimal", "decimal"),
					new ValuesItem("lower-roman", "lower-roman"),
					new ValuesItem("upper-roman", "upper-roman"),
					new ValuesItem("lower-alpha", "lower-alpha"),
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
