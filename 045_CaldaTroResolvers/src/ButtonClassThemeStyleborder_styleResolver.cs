/*
 * Offers ten fixed border style choices for a button theme style and converts between names and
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
    internal sealed class ButtonClassThemeStyleborder_styleResolver : ButtonClassThemeStyleResourceResolverBase , IValuesResolver
    {
        /// <summary>
        /// The property bag is not read; every call hands back the same static array, so results
        /// never depend on other settings.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// How a name is matched, and what an unknown name yields, is decided by the base helper;
        /// this method only supplies the table.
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
        /// Name and value are the same string in every entry, the first entry is a blank pair, and
        /// array order is the order GetValues yields.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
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
    }
}
