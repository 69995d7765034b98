/*
 * Supplies a three-way choice of RO, RW or NONE, defaulting to "RW", with no visibility, read-only
 * or applicability rules. Nothing here reads the property bag, so GetDependencies returns null.
 * Name/value conversion uses the base helpers over the same table.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class RPTsessiontypeResolver : RPTResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("RO", "Read Only"), 
			new ValuesItem("RW", "Read Write"), 
			new ValuesItem("NONE","None"),
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "RW";
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }

		public object GetValueFromName(string name) { return GetValue(m_values, name); }

		public string GetNameFromValue(object value) { return GetName(m_values, value); }

		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return null; }
	}
}
