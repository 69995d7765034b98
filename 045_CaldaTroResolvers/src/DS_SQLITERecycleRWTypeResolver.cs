/*
 * Offers a single-choice recycle mode for the read/write pool, with stored values "1" and "2"
 * mapped to creation time and idle time, defaulting to "1".
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLITERecycleRWTypeResolver : DS_SQLITEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "1";
			return true;
		}
		/// <summary>
		/// Uses the same conditions as the recycle minimum, namely JDBC, pooling enabled and
		/// RecycleRW not false.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			  return false;
			if (TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
			  return false;
			return TypedCompare(propertyBag, "RecycleRW", false) != 0;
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
			return m_dependencies;
		}

		/// <summary>
		/// The stored value is the string code and the second argument is the label shown, so the
		/// default "1" displays as "By creation time".
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			  new ValuesItem("1", "By creation time"),
			  new ValuesItem("2", "By idle time"),
		};

		private static string[] m_dependencies = new string[] {
			"ACCESS_TECHNO",
			"PoolRWEnabled",
			"RecycleRW",
		};
	}
}
