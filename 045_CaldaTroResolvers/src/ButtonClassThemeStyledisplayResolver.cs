/*
 * Supplies eighteen fixed display choices for a button theme style and answers name and value
 * lookups by passing that table to base-class helpers, so no choice depends on the property bag or
 * on other settings.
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
    internal sealed class ButtonClassThemeStyledisplayResolver : ButtonClassThemeStyleResourceResolverBase , IValuesResolver
    {
        /// <summary>
        /// The property bag argument is unused; each call returns the one static array, so its
        /// entries come back in declaration order, blank first and "none" last.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// The base helper decides how the name is matched and what an unknown name produces; this
        /// method only supplies the table.
        /// </summary>
        public object GetValueFromName(string name)
        {
            return base.GetValue(m_values, name);
        }

        /// <summary>
        /// Same split as GetValueFromName: the conversion rule lives in the base helper and this
        /// class contributes the table.
        /// </summary>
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
        /// Shared by every instance and handed out directly, so writing into it through a cast
        /// would change the list for all callers; each entry repeats one string as name and value.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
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
    }
}
