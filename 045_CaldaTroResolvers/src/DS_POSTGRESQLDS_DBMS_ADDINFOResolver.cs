/*
 * Controls only visibility: the field is hidden when ACCESS_TECHNO is AS/400 Native, JDBC or
 * EMBEDDED_SQL, and shown otherwise, for example under ODBC or ADONET.
 */
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_POSTGRESQLDS_DBMS_ADDINFOResolver : DS_POSTGRESQLResourceResolverBase, IVisibleResolver
	{
		static private string[] m_dependencies = 
		{ 
			"ACCESS_TECHNO"
		};
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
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
