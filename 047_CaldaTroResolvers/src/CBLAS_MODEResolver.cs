/*
 * Describes AS_MODE as a closed list of two named numeric choices and gives 0 as its default.
 * Name-to-value and value-to-name lookups go through the static table using GetValue and GetName
 * from the base class. The list, the default and those lookups stay consistent only if they are
 * edited together.
 */
using System.Collections.Generic;
using CaldaTro.Common;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class CBLAS_MODEResolver : CBLResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        #region IDefaultResolver Members
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // 0 matches the first table entry, so a fresh configuration starts in that mode.
            value = 0;
            return true;
        }
        #endregion

        #region IValuesResolver Members
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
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

        #region Values
        /// <summary>
        /// Static, so every instance shares it. Other resolvers in this set test AS_MODE against
        /// these numbers, not against the labels.
        /// </summary>
        static private ValuesItem[] m_values = new ValuesItem[] { 
		    new ValuesItem(0, "FTP over TCP/IP"),
            new ValuesItem(2, "Client/Access Native")};
        #endregion
    }
}
