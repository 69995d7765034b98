/*
 * Resolver for DBMS_JOINS: a fixed list where "Yes" joins tables on the server, "No" joins them on
 * the client, and "UMPV" defers to the environment property; the default is "UMPV".
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class RPTDBMS_JOINSResolver : RPTResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        /// <summary>
        /// Each entry holds the stored value first and the display text second. This table lists
        /// "Yes" before "No", the reverse of the BEEPONMSG table.
        /// </summary>
        static ValuesItem[] m_values =			new ValuesItem[] {	new ValuesItem("UMPV","Use Environment property value"),
            new ValuesItem("Yes","Join tables on the server"),
            new ValuesItem("No","Join tables on the client")
        };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "UMPV";
            return true;
        }

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values; 
        }

        public object GetValueFromName(string name)
        {
            // Both conversions receive this same static table, so an entry added above reaches
            // GetValues and both lookups.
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
    }
}
