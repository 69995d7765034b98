/*
 * Defaults to boolean false, and shows only when ACCESS_TECHNO is JDBC. JDBC_DATASOURCE reads this
 * switch to decide its own visibility and whether a blank value is allowed.
 */
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_POSTGRESQLUSE_JDBC_DATASOURCEResolver : DS_POSTGRESQLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		static private string[] m_dependencies = 
		{ 
			"ACCESS_TECHNO"
		};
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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
