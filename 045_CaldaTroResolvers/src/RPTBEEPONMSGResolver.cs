/*
 * Resolver for BEEPONMSG: a fixed list of "UMPV", "No" and "Yes", defaulting to "UMPV", whose
 * description defers to the environment property value. Conversions between names and values go
 * through the base helpers GetValue and GetName, using that same list.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class RPTBEEPONMSGResolver : RPTResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        /// <summary>
        /// Static, so every instance shares it. GetValues returns this array itself, not a copy,
        /// and ignores propertyBag.
        /// </summary>
        static ValuesItem[] m_values =			new ValuesItem[] {	new ValuesItem("UMPV","Use Environment property value"),
            new ValuesItem("No","No"),
            new ValuesItem("Yes","Yes")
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
            return null; 
        }
    }
}
