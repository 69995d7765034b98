/*
 * Resolver for JOIN_TYPE with four fixed choices: "UMPV" defers to the environment property,
 * "Default" uses the server default, and "Natural" and "Outer" select a join kind. The default is
 * "UMPV", and all lookups use the one static table.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class RPTJOIN_TYPEResolver : RPTResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        /// <summary>
        /// GetValues, GetValueFromName and GetNameFromValue all read this same array, so an entry
        /// added here reaches all three.
        /// </summary>
        static ValuesItem[] m_values =			new ValuesItem[] {	new ValuesItem("UMPV","Use Environment property value"),
            new ValuesItem("Default","Use default for server"),
            new ValuesItem("Natural","Natural join"),
            new ValuesItem("Outer","Outer join")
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
            // Returns null, so no dependencies are declared.
            return null; 
        }
    }
}
