/*
 * Supplies the default and the rules for the port property. The default is "1433" for every
 * ACCESS_TECHNO except "ADONET", which gets an empty string. The port is shown for ADONET, for
 * Ruby, and for JDBC without a custom URL, except when JDBC uses the uppercase DB2 driver. IsValid
 * requires a value only for JDBC with JDBC_CUSTOM_URL false.
 */
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERDBMS_PORTResolver : DS_SQLSERVERResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		private static String[] m_dependencies = new string[] { "ACCESS_TECHNO", "JDBC_CUSTOM_URL", "JDBC_DRIVER" };

		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			// Example: "ODBC" or "JDBC" yields "1433". "ADONET" yields an empty string, which
			// IsValid accepts because it rejects empties only under JDBC.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0)
			{
				value = "1433";
				return true;
			}
			else if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
			{
				value = String.Empty;
				return true;
			}
			else
			{
				value = null;
				return false;
			}
		}

		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			// Example: "ODBC" makes every term true and hides the port, and so does "JDBC" with
			// JDBC_CUSTOM_URL true. "Ruby" fails the last term and stays visible.
			if (((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0) || (TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0)) && ((TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") != 0)))
			{
				return false;
			}
			if ((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) && (TypedCompare(propertyBag, "JDBC_DRIVER", "COM.ibm.db2.jdbc.app.DB2Driver") == 0))
			{
				return false;
			}
			return true;
		}

		public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			if (((TypedCompare(propertyBag, value, String.Empty) == 0) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)) && (TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0))
			{
				return false;
			}
			if (((Compare(propertyBag, value, null) == 0) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)) && (TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0))
			{
				return false;
			}
			return true;
		}

		public String[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
