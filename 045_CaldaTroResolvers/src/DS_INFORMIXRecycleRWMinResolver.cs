/*
 * Supplies an integer property with a default of 30. It is shown only for JDBC, and only when both
 * PoolRWEnabled and RecycleRW are not false. IsValid rejects 0 unless UnlimitedRWPool is true. All
 * four keys these checks read are listed as dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXRecycleRWMinResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 30;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The checks run in order and the first one that fails hides the property; for
			// example, ACCESS_TECHNO "ODBC" hides it whatever the two flags hold.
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
			// Passes the candidate value itself for comparison with 0. A value of 0 with
			// UnlimitedRWPool false is invalid, but a value of 0 with UnlimitedRWPool true, or a
			// value of 30 in either case, is valid.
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

		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "PoolRWEnabled", "RecycleRW", "UnlimitedRWPool" };
	}
}
