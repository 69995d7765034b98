/*
 * Offers a No/Yes choice that defaults to "No". It is visible under the same three conditions as
 * the read-write pool size: JDBC, PoolRWEnabled on and UnlimitedRWPool off.
 */
using System.Collections.Generic;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_POSTGRESQLPOOL_STARTUPResolver : DS_POSTGRESQLResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		static private ValuesItem[] m_values = { 
			new ValuesItem("No", "No"),
			new ValuesItem("Yes", "Yes")
		};

		static private string[] m_dependencies = 
		{ 
			"ACCESS_TECHNO", 
			"PoolRWEnabled", 
			"UnlimitedRWPool"
		};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}

		/// <summary>
		/// The checks run in order and any match hides the field. For example, JDBC with the pool
		/// enabled but unlimited is hidden at the third check.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "UnlimitedRWPool", true) == 0)
			{
				return false;
			}
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Both entries are offered, because no IsValid filter applies here.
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
