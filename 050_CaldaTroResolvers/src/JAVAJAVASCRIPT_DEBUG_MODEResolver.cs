/*
 * Defines a Yes/No property that defaults to "No" and is hidden unless web generation is on or
 * remote calls go over HTTP. The value list is fixed and unfiltered, and the dependency list names
 * the two keys the visibility test reads.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class JAVAJAVASCRIPT_DEBUG_MODEResolver : JAVAResourceResolverBase,
        IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        /// <summary>
        /// No is the second item in m_values, so the default resolves to the name No.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "No";
            return true;
        }

        /// <summary>
        /// The three comparisons are joined by AND, so one match keeps the property visible. For
        /// example, REMOTE_CALLS equal to HTTP_STATELESS with IS_WEB_GEN false is enough.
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

        /// <summary>
        /// Returned by GetDependencies; keep it in step with the keys IsVisible uses.
        /// </summary>
        private static string[] m_dependencies = new string[] 
			{
				"IS_WEB_GEN", "REMOTE_CALLS"
			};

        static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("Yes", "Yes"),
			new ValuesItem("No", "No")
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
