/*
 * Resolves a boolean defaulting to true, shown only for JDBC while PoolRWEnabled does not match
 * false. Other pool resolvers read UnlimitedRWPool: at the true default the pool size and startup
 * fields stay hidden, and setting it to false both shows the size and makes a size of zero
 * invalid.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_INFORMIXUnlimitedRWPoolResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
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
            return true;
        }

		private static string[] m_dependencies = new string[] 
		{ "ACCESS_TECHNO", "PoolRWEnabled" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
