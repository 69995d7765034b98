/*
 * Resolver for a symbol-type property with two codes, idActivity and idProcess, defaulting to
 * idActivity and always hidden. Its codes are whole words rather than single letters. Conversions
 * go through the base GetValue and GetName over this table, and no dependencies are declared.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessSymbolTypeResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {

        #region Values
        /// <summary>
        /// Static table shared by every instance; the default is its first code.
        /// </summary>
        static private ValuesItem[] m_values = 
        {
            new ValuesItem(@"idActivity", @"Activity"),
            new ValuesItem(@"idProcess", @"Process"),
        };
        #endregion
        #region IDefaultResolver

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Same string as the first table code, with the same case; returned with true on every
            // call.
            value = "idActivity";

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
            // Delegates to the base GetValue over this table.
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
