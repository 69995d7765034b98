/*
 * Offers a fixed three-choice list with "UMPV" as the default. It converts names and values
 * through the inherited base helpers over that list. The property bag is ignored, so the results
 * are fixed for every caller.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Resource;

namespace CaldaTro.Resolvers
{
    internal sealed class WKPHint_firstrowsResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver
    {
       /// <summary>
       /// Unlike the similar lists, "UMPV" comes last here, yet it is still the default. GetValues
       /// returns the entries in this array order.
       /// </summary>
       static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("Yes", "Yes"),
			new ValuesItem("No", "No"),
			new ValuesItem("UMPV", "Use Environment property value")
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
        /// Returns null rather than an empty array, so no other property is listed as an input.
        /// </summary>
        public string[] GetDependencies()
        {
            //No dependencies
            return null;
        }

        #endregion
    }
}
