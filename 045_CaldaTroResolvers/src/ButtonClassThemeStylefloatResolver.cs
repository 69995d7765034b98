/*
 * Supplies four fixed float choices for a button theme style, with name and value conversions done
 * by base-class helpers over that table.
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
    internal sealed class ButtonClassThemeStylefloatResolver : ButtonClassThemeStyleResourceResolverBase , IValuesResolver
    {
        /// <summary>
        /// Does not read the property bag; returns the same static array on every call.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// Matching, including what an unknown name yields, is decided by the base helper.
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
        /// A blank pair, then "none", "left" and "right", each using one string as name and value.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
            {
                new ValuesItem("", ""),
                new ValuesItem("none", "none"),
                new ValuesItem("left", "left"),
                new ValuesItem("right", "right"),
            };
    }
}
