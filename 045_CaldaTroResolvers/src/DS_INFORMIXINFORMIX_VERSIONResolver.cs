/*
 * Supplies a choice between "7_31" and "9", labelled as version ranges, with "9" as the default.
 * The property has no visibility rule, and lookups go through the base helpers over the static
 * list.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXINFORMIX_VERSIONResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "9";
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
			// A null dependency list means no other key is watched for this property.
			return null;
		}

		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("7_31", "7.31 to 8.X"),
			new ValuesItem("9", "9 or higher")
		};
	}
}
