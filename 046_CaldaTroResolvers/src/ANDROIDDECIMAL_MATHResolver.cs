/*
 * Offers a fixed No/Yes choice for its property with "Y" as the default. No validity rule is
 * attached, so every table entry is listed regardless of the property bag. Conversions between
 * names and values go through the same two-entry table, and non-exclusive values are reported as
 * unsupported.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class ANDROIDDECIMAL_MATHResolver : ANDROIDResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        private static ValuesItem[] m_values = { new ValuesItem("N", "No"), new ValuesItem("Y", "Yes") };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Y";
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
