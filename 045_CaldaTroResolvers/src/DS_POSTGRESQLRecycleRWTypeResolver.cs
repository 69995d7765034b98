/*
 * Chooses how read-write connections are recycled: by creation time ("1", the default) or by idle
 * time ("2"). The field is visible under JDBC while PoolRWEnabled and RecycleRW are both on. One
 * static table feeds the list and both lookups.
 */
using System.Collections.Generic;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_POSTGRESQLRecycleRWTypeResolver : DS_POSTGRESQLResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		static private ValuesItem[] m_values = { 
			new ValuesItem("1", "By creation time"),
			new ValuesItem("2", "By idle time")
		};

		static private string[] m_dependencies = 
		{ 
			"ACCESS_TECHNO", 
			"PoolRWEnabled", 
			"RecycleRW"
		};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "1";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Each check can hide the field. UnlimitedRWPool is not consulted, so the choice stays
			// visible for an unlimited pool.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "RecycleRW", false) == 0)
			{
				return false;
			}
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// The static array is returned whole, so both codes are offered whenever the field is
			// visible.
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
	}
}
