/*
 * Supplies a single choice among "ANSI", "Logged" and "NotLogged", defaulting to "ANSI". The
 * property has no visibility or applicability rule and so does not react to other keys. Lookups
 * between a stored value and its label go through the base helpers over the static list.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXINFORMIX_DBResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "ANSI";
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
			// Returns null rather than an empty array because no other key affects this property.
			return null;
		}

		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("ANSI", "ANSI"),
			new ValuesItem("Logged", "Logged"),
			new ValuesItem("NotLogged", "Not Logged")
		};
	}
}
