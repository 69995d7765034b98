/*
 * Defaults the port to the string "5432", and derives the port's visibility and validity from
 * ACCESS_TECHNO, JDBC_CUSTOM_URL and JDBC_DRIVER. The visibility checks run in order, and the
 * first match hides the field.
 */
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_POSTGRESQLDBMS_PORTResolver : DS_POSTGRESQLResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		static private string[] m_dependencies = 
		{ 
			"ACCESS_TECHNO", 
			"JDBC_CUSTOM_URL", 
			"JDBC_DRIVER"
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "5432";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			// Hides the field unless ACCESS_TECHNO is ADONET or Ruby, or it is JDBC with
			// JDBC_CUSTOM_URL not true. For example, ODBC is hidden here, while JDBC without a
			// custom URL goes on to the driver check.
			if ((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 || TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0) && TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") != 0)
			{
				return false;
			}
			// JDBC with the named driver hides the port even when no custom URL is set.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "COM.ibm.db2.jdbc.app.DB2Driver") == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Blank and null fail under ADONET, or under JDBC with JDBC_CUSTOM_URL false. Ruby is
			// not in this condition, so a blank port passes validation under Ruby even though the
			// field is visible there.
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				if ((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0) || TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
				{
					return false;
				}
			}
			if (Compare(propertyBag, value, null) == 0)
			{
				if ((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0) || TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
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
