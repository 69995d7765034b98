/*
 * Offers a fixed three-choice list on whether only standard functions are allowed, with "UMPV" as
 * the default. It converts names and values through the inherited base helpers over one shared
 * array. The property bag is never consulted.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Resource;

namespace CaldaTro.Resolvers
{
    internal sealed class WKPSTD_FUNC_OBJECTResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        /// <summary>
        /// Here "Yes" restricts to standard functions and "No" allows non-standard ones. "UMPV"
        /// must remain listed because it is the default.
        /// </summary>
        static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("UMPV", "Use Environment property value"),
			new ValuesItem("Yes", "Only standard functions"),
			new ValuesItem("No", "Allow non-standard functions")
		};

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "UMPV";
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
            return base.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return base.GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Returns null, not an empty array, so callers iterating the result need a null check.
        /// </summary>
        public string[] GetDependencies()
        {
            //No dependencies
            return null;
        }


        #endregion
    }
}
