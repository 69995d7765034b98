/*
 * Governs the server property. It is hidden for "AS/400 Native", and for ODBC unless
 * CS_USETOCONNECT is "Driver"; every other technology shows it. IsValid requires a value for
 * ADONET and Ruby. Under JDBC it requires one only when JDBC_CUSTOM_URL is false and JDBC_DRIVER
 * is not the uppercase "COM.ibm.db2.jdbc.app.DB2Driver".
 */
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERCS_SERVERResolver : DS_SQLSERVERResourceResolverBase, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		private static String[] m_dependencies = new string[] { "ACCESS_TECHNO", "CS_USETOCONNECT", "JDBC_CUSTOM_URL", "JDBC_DRIVER" };

		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if ((TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0) && (TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") != 0))
			{
				return false;
			}
			return true;
		}

		public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, String.Empty) == 0)
			{
				// Example: JDBC with JDBC_CUSTOM_URL false and driver
				// "net.sourceforge.jtds.jdbc.Driver" rejects an empty server. The same settings
				// with "COM.ibm.db2.jdbc.app.DB2Driver" accept it. ODBC never reaches false here.
				if (((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) && (TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0) && (TypedCompare(propertyBag, "JDBC_DRIVER", "COM.ibm.db2.jdbc.app.DB2Driver") != 0)) || ((TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0) || (TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)))
				{
					return false;
				}
			}
			// A null value goes through the identical condition.
			if (Compare(propertyBag, value, null) == 0)
			{
				if (((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) && (TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0) && (TypedCompare(propertyBag, "JDBC_DRIVER", "COM.ibm.db2.jdbc.app.DB2Driver") != 0)) || ((TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0) || (TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)))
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
