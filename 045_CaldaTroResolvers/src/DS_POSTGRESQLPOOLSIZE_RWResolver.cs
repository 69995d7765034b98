/*
 * Governs the read-write pool size. Its default is the integer 10, and it shows only under JDBC
 * with PoolRWEnabled on and UnlimitedRWPool off. Zero is rejected while the pool is limited.
 */
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_POSTGRESQLPOOLSIZE_RWResolver : DS_POSTGRESQLResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		static private string[] m_dependencies = 
		{ 
			"ACCESS_TECHNO", 
			"PoolRWEnabled", 
			"UnlimitedRWPool"
		};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is an int, matching the integer 0 that IsValid compares against.
			value = 10;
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
			if (TypedCompare(propertyBag, "UnlimitedRWPool", true) == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Zero fails only when UnlimitedRWPool compares equal to false. For example, 0 with an
			// unlimited pool passes, and 5 passes in every case.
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
