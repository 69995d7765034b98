/*
 * Supplies the PWFSubProcessType property, a two-entry table that pairs code R with Reusable and E
 * with Embedded, with the default R and visibility false. Value and name conversions go through
 * the base class helpers over that table. Other subprocess resolvers compare this property against
 * R to decide their own visibility.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFSubProcessTypeResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {

        #region Values
        /// <summary>
        /// Static, so every instance shares it; the default below, R, is its first code.
        /// </summary>
        static private ValuesItem[] m_values = 
        {
            new ValuesItem(@"R", @"Reusable"),
            new ValuesItem(@"E", @"Embedded"),
        };
        #endregion
        #region IDefaultResolver

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Same string as the first table code; returned with true on every call.
            value = "R";

            return true;
        }
        #endregion
        #region IResolver

        public bool IsVisible(IPropertyBag propertyBag)
        {
            bool result = true;
            // Replaces the initial true, so the property is always hidden.
            result = false;
            return result;
        }
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }
        public object GetValueFromName(string name)
        {
            // Delegates to the base GetValue over this table; how an unknown name is handled is
            // decided there.
            return GetValue(m_values, name);
        }
        public string GetNameFromValue(object value)
        {
            // Reverse lookup through the base GetName over the same table.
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
        #endregion
    }
}
