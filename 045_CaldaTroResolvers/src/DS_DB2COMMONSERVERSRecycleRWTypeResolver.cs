/*
 * Governs RecycleRWType, an exclusive choice between two string-coded entries with default "1",
 * which matches the first entry. It is hidden unless ACCESS_TECHNO is JDBC, and also hidden when
 * PoolRWEnabled or RecycleRW compares equal to false.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSRecycleRWTypeResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "1";
			return true;
		}
		

		/// <summary>
		/// The checks run in order and stop at the first failure, so a non-JDBC setting hides the
		/// property whatever the pool flags hold.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			
			if (TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
				return false;
			
			if (TypedCompare(propertyBag, "RecycleRW", false) == 0)
				return false;
			return true;
		}
		
		private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("1", "By creation time"), 
			new ValuesItem("2", "By idle time")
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
		
		/// <summary>
		/// These are the three properties IsVisible reads; no validity rule exists here, so
		/// UnlimitedRWPool is not listed.
		/// </summary>
		private static readonly string[] m_dependencies = new string[] {"ACCESS_TECHNO", "PoolRWEnabled", "RecycleRW"};
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
