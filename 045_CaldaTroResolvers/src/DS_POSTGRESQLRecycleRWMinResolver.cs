/*
 * Gives this setting a default of the integer 30, and shows it under JDBC only while PoolRWEnabled
 * and RecycleRW are both on. Zero is rejected while UnlimitedRWPool is false.
 */
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_POSTGRESQLRecycleRWMinResolver : DS_POSTGRESQLResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		static private string[] m_dependencies = 
		{ 
			"ACCESS_TECHNO", 
			"PoolRWEnabled", 
			"RecycleRW", 
			"UnlimitedRWPool"
		};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 30;
			return true;
		}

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
			if (TypedCompare(propertyBag, "RecycleRW", false) == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Validity reads UnlimitedRWPool, not RecycleRW, so 0 is accepted whenever the pool is
			// unlimited. For example, 0 with UnlimitedRWPool true passes.
			if (TypedCompare(propertyBag, value, 0) == 0 && TypedCompare(propertyBag, "UnlimitedRWPool", false) == 0)
			{
				return false;
			}
			return true;
		}
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
