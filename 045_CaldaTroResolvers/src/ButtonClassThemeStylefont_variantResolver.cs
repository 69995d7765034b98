/*
 * Offers three fixed font variant choices for a button theme style, with name and value
 * conversions delegated to base-class helpers over that table.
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
    internal sealed class ButtonClassThemeStylefont_variantResolver : ButtonClassThemeStyleResourceResolverBase , IValuesResolver
    {
        /// <summary>
        /// The property bag is never read; each call returns the one static array.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// Name matching, and the result for a name absent from the table, belong to the base
        /// helper.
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
        /// A blank pair, "normal" and "small-caps", each using one string for name and value.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
            {
                new ValuesItem("", ""),
                new ValuesItem("normal", "normal"),
                new ValuesItem("small-caps", "small-caps"),
            };
    }
}
