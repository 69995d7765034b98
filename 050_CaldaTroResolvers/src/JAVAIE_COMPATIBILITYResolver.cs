/*
 * Resolves a two-choice property, IE7 or NONE, that defaults to IE7 and is visible only for web
 * generation or HTTP remote calls. GetValues returns the whole array, and GetDependencies reports
 * IS_WEB_GEN and REMOTE_CALLS, the keys the visibility rule reads.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVAIE_COMPATIBILITYResolver : JAVAResourceResolverBase,
		IDefaultResolver, IVisibleResolver, IValuesResolver
	{
        /// <summary>
        /// IE7 is the value of the first item in m_values, so this default maps to the name IE7
        /// Compatible.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "IE7";
            return true;
        }

        /// <summary>
        /// Returns false only when IS_WEB_GEN is not true and REMOTE_CALLS matches neither HTTP
        /// value.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (
                    TypedCompare(propertyBag, "IS_WEB_GEN", true) != 0 &&
                    TypedCompare(propertyBag, "REMOTE_CALLS", "HTTP_STATELESS") != 0 &&
                    TypedCompare(propertyBag, "REMOTE_CALLS", "HTTP_STATEFUL") != 0
                )
            {
                return false;
            }
            return true;
        }

        private static string[] m_dependencies = new string[] 
			{
				"IS_WEB_GEN", "REMOTE_CALLS"
			};

        /// <summary>
        /// The list does not depend on the bag, so both items are offered whatever IS_WEB_GEN or
        /// REMOTE_CALLS hold.
        /// </summary>
        static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("IE7", "IE7 Compatible"),
            new ValuesItem("NONE", "Do not specify")
		};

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
            return m_dependencies;
        }
	}
}
