/*
 * Offers a fixed four-choice list of join styles with "UMPV" as the default. It converts names and
 * values by passing the shared static list to the inherited base helpers. The property bag is
 * never read, so the results are the same in every context.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Resource;

namespace CaldaTro.Resolvers
{
    internal sealed class WKPJOIN_TYPEResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        /// <summary>
        /// The entries are: defer to the environment ("UMPV"), use the server's default, natural
        /// join, and outer join. The trailing comma adds no extra element.
        /// </summary>
        static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("UMPV", "Use Environment property value"),
			new ValuesItem("Default", "Use default for server"),
			new ValuesItem("Natural", "Natural join"),
			new ValuesItem("Outer", "Outer join"),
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

        /// <summary>
        /// The same shared list serves this lookup and GetNameFromValue below, so adding an entry
        /// here updates both directions.
        /// </summary>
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

        public string[] GetDependencies()
        {
            //No dependencies
            return null;
        }
        #endregion
    }
}
