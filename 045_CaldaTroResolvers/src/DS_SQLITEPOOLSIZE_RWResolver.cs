/*
 * Handles the read/write pool size, defaulting to 10, shown only for JDBC with pooling enabled and
 * a limited pool.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLITEPOOLSIZE_RWResolver : DS_SQLITEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 10;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			  return false;
			if (TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
			  return false;
			// The size matters only when UnlimitedRWPool is not true, since an unlimited pool has
			// no size.
			return TypedCompare(propertyBag, "UnlimitedRWPool", true) != 0;
		}
		public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			// A size of 0 is rejected only when the pool is limited (UnlimitedRWPool false); with
			// an unlimited pool, 0 passes.
			if (TypedCompare(propertyBag, value, 0) == 0 && TypedCompare(propertyBag, "UnlimitedRWPool", false) == 0)
			  return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] {
			"ACCESS_TECHNO",
			"PoolRWEnabled",
			"UnlimitedRWPool",
		};
	}
}
