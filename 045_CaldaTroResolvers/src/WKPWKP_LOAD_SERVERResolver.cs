/*
 * Offers a two-choice list with "No" as the default. It maps names and values through the
 * inherited base helpers using one shared static array. The property bag is never read, so the
 * results do not depend on context.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Resource;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Resolves dependencies for the WKP_LOAD_SERVER property.
    /// </summary>
    internal sealed class WKPWKP_LOAD_SERVERResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        /// <summary>
        /// Both entries sit on one line. "No" is listed first and is the default, so removing it
        /// would leave the default outside the list.
        /// </summary>
        static ValuesItem[] m_values = new ValuesItem[] 
		{
            new ValuesItem("No", "No"), new ValuesItem("Yes", "Yes") 
		};

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "No";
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
