/*
 * Defaults the read/write pool to unlimited and shows the switch for JDBC with pooling enabled;
 * while it stays true, the pool size and startup options are hidden.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLITEUnlimitedRWPoolResolver : DS_SQLITEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			  return false;
			return TypedCompare(propertyBag, "PoolRWEnabled", false) != 0;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] {
			"ACCESS_TECHNO",
			"PoolRWEnabled",
		};
	}
}
