/*
 * Defaults read/write connection recycling to on and shows it only for JDBC with pooling not
 * turned off; the recycle type and minimum are shown only while this is not false.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLITERecycleRWResolver : DS_SQLITEResourceResolverBase, IDefaultResolver, IVisibleResolver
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
