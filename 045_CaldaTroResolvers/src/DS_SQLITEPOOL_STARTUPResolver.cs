/*
 * Offers a single-choice Yes/No startup option for the read/write pool, defaulting to "No" and
 * shown under the same JDBC, pooling-enabled and limited-pool conditions as the pool size.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLITEPOOL_STARTUPResolver : DS_SQLITEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			  return false;
			if (TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
			  return false;
			return TypedCompare(propertyBag, "UnlimitedRWPool", true) != 0;
		}
		
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		/// <summary>
		/// GetValue and GetName from the base translate between display names and stored values
		/// using m_values.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}
		/// <summary>
		/// Returning false means only one of the listed values may be chosen.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// Each item's stored value and display name are the same string here.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			  new ValuesItem("No", "No"),
			  new ValuesItem("Yes", "Yes"),
		};

		private static string[] m_dependencies = new string[] {
			"ACCESS_TECHNO",
			"PoolRWEnabled",
			"UnlimitedRWPool",
		};
	}
}
