/*
 * Supplies a boolean property that defaults to true and is visible only for JDBC when
 * PoolRWEnabled is not false. The RecycleRWMin and RecycleRWType resolvers read this value for
 * their own visibility.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXRecycleRWResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The technology check comes first, so the pool flag matters only for JDBC.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
			{
				return false;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "PoolRWEnabled" };
	}
}
