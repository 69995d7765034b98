/*
 * Supplies fourteen fixed font weight choices for a button theme style and converts between names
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
    internal sealed class ButtonClassThemeStylefont_weightResolver : ButtonClassThemeStyleResourceResolverBase , IValuesResolver
    {
        /// <summary>
        /// The property bag is not consulted; every call returns the same static array in
        /// declaration order.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// The base helper decides how names match and what an unknown name yields; this method
        /// only supplies the table.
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
        /// The nine numeric weights are stored as strings, so the value for name "700" is the
        /// string "700", not an integer; the first entry is a blank pair.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
            {
                new ValuesItem("", ""),
                new ValuesItem("normal", "normal"),
                new ValuesItem("bold", "bold"),
                new ValuesItem("bolder", "bolder"),
                new ValuesItem("lighter", "lighter"),
                new ValuesItem("100", "100"),
                new ValuesItem("200", "200"),
                new ValuesItem("300", "300"),
                new ValuesItem("400", "400"),
                new ValuesItem("500", "500"),
                new ValuesItem("600", "600"),
                new ValuesItem("700", "700"),
                new ValuesItem("800", "800"),
                new ValuesItem("900", "900"),
            };
    }
}
