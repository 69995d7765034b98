/*
 * Defines a Yes/No choice stored as the strings "1" and "0" and defaulting to "0"; both lookup
 * directions hand the same static table to the base helpers, and no dependencies are declared.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCACHINGResolver : CSHARPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "0";
			return true;
		}
		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Stored code first, display name second; CSHARPHARDLY_EVER_TTLResolver hides its property
		/// by testing this property against "0", so renaming these codes affects it too.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem ("1","Yes"),
			new ValuesItem ("0","No"),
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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
