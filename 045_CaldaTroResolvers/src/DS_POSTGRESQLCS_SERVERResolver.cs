/*
 * Decides when the server setting is shown, and whether a blank or null server value is
 * acceptable, from ACCESS_TECHNO, CS_USETOCONNECT, JDBC_CUSTOM_URL and JDBC_DRIVER. The visibility
 * and validity checks are independent, and no default is supplied.
 */
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_POSTGRESQLCS_SERVERResolver : DS_POSTGRESQLResourceResolverBase, IValidResolver, IVisibleResolver
	{
		static private string[] m_dependencies = 
		{ 
			"ACCESS_TECHNO", 
			"CS_USETOCONNECT", 
			"JDBC_CUSTOM_URL", 
			"JDBC_DRIVER"
		};
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			// Under ODBC the field appears only when CS_USETOCONNECT is "Driver". Any other ODBC
			// mode hides it.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") != 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Empty string and null are tested separately under the same condition, so both are
			// treated alike. They fail under ADONET, under Ruby, or under JDBC without a custom
			// URL and with a driver other than the named one. For example, JDBC with
			// JDBC_CUSTOM_URL true accepts a blank server.
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				if ((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "COM.ibm.db2.jdbc.app.DB2Driver") != 0) || TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)
				{
					return false;
				}
			}
			if (Compare(propertyBag, value, null) == 0)
			{
				if ((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "COM.ibm.db2.jdbc.app.DB2Driver") != 0) || TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)
				{
					return false;
				}
			}
			return true;
		}
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
