/*
 * Resolves a boolean that defaults to false and is shown only when ACCESS_TECHNO is JDBC. The JDBC
 * data-source resolver hides its field while USE_JDBC_DATASOURCE matches false, the same value as
 * this default.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXUSE_JDBC_DATASOURCEResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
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
