/*
 * Offers six fixed positioning choices for a button theme style and converts between names and
 * values by passing that table to base-class helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
#region Developer Custom
#endregion
namespace CaldaTro.Resolvers
{
    internal sealed class ButtonClassThemeStylepositionResolver : ButtonClassThemeStyleResourceResolverBase , IValuesResolver
    {
        /// <summary>
        /// The property bag is ignored; each call returns the one static array, in declaration
        /// order.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// How a name is matched, and what an unknown name yields, is decided by the base helper.
        /// </summary>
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
        
        public string[] GetDependencies()
        {
            return null;
        }
        
        /// <summary>
        /// A blank pair, then "static", "relative", "absolute", "fixed" and "inherit"; each entry
        /// uses one string as both name and value.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
            {
                new ValuesItem("", ""),
                new ValuesItem("static", "static"),
                new ValuesItem("relative", "relative"),
                new ValuesItem("absolute", "absolute"),
                new ValuesItem("fixed", "fixed"),
                new ValuesItem("inherit", "inherit"),
            };
    }
}
