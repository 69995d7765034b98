/*
 * Defaults a boolean to true and shows it only when ACCESS_TECHNO is JDBC. Other resolvers here
 * hide their pool fields when a property named PoolRWEnabled matches false.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXPoolRWEnabledResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IVisibleResolver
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
			return true;
		}

		private static string[] m_dependencies = new string[] 
		{ "ACCESS_TECHNO" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
