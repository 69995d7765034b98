/*
 * Supplies nine fixed list marker type choices for a button theme style and converts between names
 * and values by passing that table to base-class helpers.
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
    internal sealed class ButtonClassThemeStylelist_style_typeResolver : ButtonClassThemeStyleResourceResolverBase , IValuesResolver
    {
        /// <summary>
        /// The property bag is never read; every call returns the same shared array, in declaration
        /// order.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// The base helper decides how a name is matched and what an unknown name produces; only
        /// the table comes from here.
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
        /// Blank pair first, then "none" and seven marker styles; each entry repeats one string as
        /// name and value.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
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
    }
}
