/*
 * Offers a fixed three-choice list for where table joins run, with "UMPV" as the default. It
 * converts names and values by passing the shared list to the inherited base helpers. The property
 * bag is never consulted, so the answers do not depend on context.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Resource;

namespace CaldaTro.Resolvers
{
    internal sealed class WKPDBMS_JOINSResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver
    {
       /// <summary>
       /// Here "Yes" means joining tables on the server and "No" on the client. "UMPV" is the first
       /// entry and is also the value GetDefaultValue returns.
       /// </summary>
       static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("UMPV", "Use Environment property value"),
			new ValuesItem("Yes", "Join tables on the server"),
			new ValuesItem("No", "Join tables on the client")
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
