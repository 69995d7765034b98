/*
 * Offers ExoParamAccessType as one exclusive choice among in, inout and out, and defaults to inout
 * whatever the bag holds. Lookups between identifiers and display names go through the base class
 * helpers over the same three-entry table. GetDependencies returns null.
 */
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOPARAMExoParamAccessTypeResolver : EXOPARAMResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        /// <summary>
        /// The default returned below is the first argument of the second entry, so keep the two in
        /// step.
        /// </summary>
        private static ValuesItem[] m_values =
        {
			new ValuesItem("in", "In"),
			new ValuesItem("inout", "InOut"),
			new ValuesItem("out", "Out")
        };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = "inout";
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
        #endregion

        public string[] GetDependencies()
		{
			return null;
		}
    }
}
