/*
 * Describes a read-only Yes/No property that always defaults to "Yes". GetValues returns the whole
 * two-item table unfiltered, because no validity check is implemented, and GetDependencies returns
 * null.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class STD_FUNCResolver : SharedResourceResolverBase, 
		IDefaultResolver, IReadOnlyResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// True for any bag, so the "Yes" default cannot be changed through the property.
			return true;
		}

		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("Yes", "Error on non-standard functions when specifying"),
			new ValuesItem("No","Allows non-standard functions when specifying")
		};

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            // Returns the static array itself; both entries are always offered.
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
