/*
 * Controls a server property. It is hidden for AS/400 Native, and for ODBC unless CS_USETOCONNECT
 * is "Driver"; any other technology shows it. IsValid refuses an empty or null value in two cases
 * and accepts it otherwise.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXCS_SERVERResolver : DS_INFORMIXResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
			{
				if (TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") != 0)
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
				// Example: ACCESS_TECHNO "JDBC" with JDBC_CUSTOM_URL false and a JDBC_DRIVER other
				// than the listed DB2 class fails all three tests and reaches the else, returning
				// false; with the DB2 driver it moves on to the ADONET test.
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 || TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) != 0 || TypedCompare(propertyBag, "JDBC_DRIVER", "COM.ibm.db2.jdbc.app.DB2Driver") == 0)
				{
					// ADONET returns false here; any other technology leaves this block and goes
					// on to the later checks.
					if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0)
					{
						TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby");
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			if (Compare(propertyBag, value, null) == 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 || TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) != 0 || TypedCompare(propertyBag, "JDBC_DRIVER", "COM.ibm.db2.jdbc.app.DB2Driver") == 0)
				{
					if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0)
					{
						TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby");
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			return true;
		}

		private static string[] m_dependencies = new string[] 
			{ "ACCESS_TECHNO", "CS_USETOCONNECT", "JDBC_CUSTOM_URL", "JDBC_DRIVER" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
