/*
 * Offers a Yes/No choice for one property with a default of "No". It maps between values and
 * display names through the base class helpers. The list is fixed and single-select, and no
 * dependencies are declared.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPEXPAND_DYNAMIC_CALLResolver : CSHARPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = { new ValuesItem("Yes", "Yes"), new ValuesItem("No", "No") };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Matches the "No" entry of m_values.
			value = "No";
			return true;
		}

		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		#endregion
		#region IResolver Members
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
		#endregion
	}
}
