/*
 * Resolves the size of a read-write pool, whose default is the integer 10 rather than a string. It
 * is shown only for JDBC while PoolRWEnabled does not match false and UnlimitedRWPool does not
 * match true. Zero is refused only when UnlimitedRWPool matches false.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_INFORMIXPOOLSIZE_RWResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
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
            // Example: a value of 0 with UnlimitedRWPool false fails and 5 passes; negative values
            // are not checked here.
            if (TypedCompare(propertyBag, value, 0) == 0 && TypedCompare(propertyBag, "UnlimitedRWPool", false) == 0)
            {
                return false;
            }
            return true;
        }

		private static string[] m_dependencies = new string[] 
		{ "ACCESS_TECHNO", "PoolRWEnabled", "UnlimitedRWPool" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
