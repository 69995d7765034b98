/*
 * Describes a "Yes"/"No" property that defaults to "No". GetValues returns both entries with no
 * IsValid filtering, and the name/value lookups read the same static array. No dependencies are
 * declared.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVANATIVE_SOAP_SUPPORTResolver : JAVAResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("Yes", "Yes"),
				new ValuesItem("No", "No")
			};

		/// <summary>
		/// The default "No" is the second entry, so the order of the list does not imply the
		/// default; it is returned with true on every call.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}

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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}
}
