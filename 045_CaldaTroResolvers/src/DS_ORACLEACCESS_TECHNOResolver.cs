/*
 * Supplies the access technology property with a fixed default and a closed list of choices. The
 * name and value lookups both go through base helpers over the same array that GetValues returns,
 * so the list, the default and both directions of conversion stay in step.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_ORACLEACCESS_TECHNOResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
    {
        #region Private Members

        /// <summary>
        /// Choices are returned in this order. The first string of each pair is the one stored and
        /// compared, as the default "ADONET" and the "AS/400 Native" check in the stored procedures
        /// resolver show.
        /// </summary>
        private static ValuesItem[] m_values = { 
            new ValuesItem("ODBC", "ODBC")
            , new ValuesItem("JDBC", "JDBC")
            , new ValuesItem("EMBEDDED_SQL", "Embedded SQL")
            , new ValuesItem("ADONET", "ADO.NET")
            , new ValuesItem("Ruby", "Ruby")
            , new ValuesItem("AS/400 Native", "iSeries Native")
        };

        #endregion

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value  = "ADONET";
            return true;
        }

        #endregion

        #region IValuesResolver Members
        
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// Returning false means the values are not treated as combinable, so the property holds
        /// just one of them.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        #endregion

        #region ISupportDependency Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
