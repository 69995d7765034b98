/*
 * Supplies a property coded L for Local or R for Remote, defaulting to L and always hidden. Name
 * and value conversions delegate to the base helpers over the static table, and no dependencies
 * are declared. The code R here belongs only to this table and is separate from the R of the
 * subprocess type table.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskLocResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {

        #region Values
        /// <summary>
        /// Static and shared by all instances; the default L is its first entry.
        /// </summary>
        static private ValuesItem[] m_values = 
        {
            new ValuesItem(@"L", @"Local"),
            new ValuesItem(@"R", @"Remote"),
        };
        #endregion
        #region IDefaultResolver

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Same string as the first table code; returned with true on every call.
            value = "L";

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
            // Delegates to the base GetValue over this resolver's own table.
            return GetValue(m_values, name);
        }
        public string GetNameFromValue(object value)
        {
            // Reverse lookup through the base GetName over m_values.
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
