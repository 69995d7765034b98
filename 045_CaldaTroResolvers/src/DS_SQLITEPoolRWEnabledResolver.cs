/*
 * Defaults read/write pooling to on and shows the switch only for JDBC; the other pool and recycle
 * resolvers read this flag.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLITEPoolRWEnabledResolver : DS_SQLITEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] {
			"ACCESS_TECHNO",
		};
	}
}
