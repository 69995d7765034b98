/*
 * Offers a fixed list of five version choices, from "V5R1" to "V6R1", with "V5R4" as the default.
 * Nothing here reads the property bag. GetValues therefore always returns the whole list, and
 * GetDependencies returns null rather than an array.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_AS400NATIVEOS400_VERSIONResolver: DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "V5R4";
			return true;
		}

		#endregion
		#region IValuesResolver Members
		
		private static ValuesItem[] m_values =
			new ValuesItem[]
		  {
					new ValuesItem("V5R1", "V5R1"),
					new ValuesItem("V5R2", "V5R2"),
                    new ValuesItem("V5R3", "V5R3"),
					new ValuesItem("V5R4", "V5R4"),
					new ValuesItem("V6R1", "V6R1 or higher")
					};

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
