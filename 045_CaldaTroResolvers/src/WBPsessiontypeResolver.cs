/*
 * Offers three exclusive choices for a property, stored as "RO", "RW" and "NONE", with the texts
 * Read Only, Read Write and None. New objects start at "RW". Every lookup between names and stored
 * values uses the base helpers over this one static array, and no dependencies are declared.
 */
using System.Collections.Generic;
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPsessiontypeResolver : WBPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("RO", "Read Only"),
            new ValuesItem("RW", "Read Write"),
            new ValuesItem("NONE", "None")
        };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "RW";
			return true;
		}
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

		public string[] GetDependencies()
		{
			return null;
		}

	}
}
