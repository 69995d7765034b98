/*
 * Resolves a port property whose default is the string "1526", whatever the bag holds. Visibility
 * and validity depend on ACCESS_TECHNO, JDBC_CUSTOM_URL and JDBC_DRIVER.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXDBMS_PORTResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "1526";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			// The field survives this test only for JDBC whose JDBC_CUSTOM_URL does not match
			// true, or for ADONET or Ruby; for example, ODBC hides it.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 || TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") != 0)
				{
					return false;
				}
			}
			// Even a JDBC setup without a custom URL hides the port when the listed DB2 app driver
			// is selected.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)
			{
				if (TypedCompare(propertyBag, "JDBC_DRIVER", "COM.ibm.db2.jdbc.app.DB2Driver") == 0)
				{
					return false;
				}
			}
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				// An empty port is refused for JDBC with JDBC_CUSTOM_URL false and for ADONET;
				// Ruby, though the field is shown, accepts it.
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
				{
					return false;
				}
			}
			if (Compare(propertyBag, value, null) == 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
				{
					return false;
				}
			}
			return true;
		}

		private static string[] m_dependencies = new string[] 
			{ "ACCESS_TECHNO", "JDBC_CUSTOM_URL", "JDBC_DRIVER" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
