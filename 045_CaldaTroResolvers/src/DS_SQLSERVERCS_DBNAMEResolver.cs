/*
 * Decides when the database name property is shown, and when it may be left empty, from
 * ACCESS_TECHNO, JDBC_CUSTOM_URL and CS_USETOCONNECT. The property is hidden for "AS/400 Native",
 * and for JDBC when JDBC_CUSTOM_URL is true. IsValid can reject only an empty or a null value; any
 * other value passes.
 */
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERCS_DBNAMEResolver : DS_SQLSERVERResourceResolverBase, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		private static String[] m_dependencies = new string[] { "ACCESS_TECHNO", "JDBC_CUSTOM_URL", "CS_USETOCONNECT" };

		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if ((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) && (TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0))
			{
				return false;
			}
			return true;
		}

		public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			// An empty string and a null are judged by the same condition. The name is required
			// when ACCESS_TECHNO is not ODBC or CS_USETOCONNECT is "Driver", except under JDBC
			// when JDBC_CUSTOM_URL is not false. Example: "ODBC" with "Datasource" accepts an
			// empty name, while "ADONET" rejects it.
			if (TypedCompare(propertyBag, value, String.Empty) == 0)
			{
				if (((TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") != 0) || (TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") == 0)) && (((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) && (TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0)) || (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0) || (TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0) || ((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") != 0))))
				{
					return false;
				}
			}
			if (Compare(propertyBag, value, null) == 0)
			{
				if (((TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") != 0) || (TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") == 0)) && (((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) && (TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0)) || (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0) || (TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0) || ((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") != 0))))
				{
					return false;
				}
			}
			return true;
		}

		public String[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
