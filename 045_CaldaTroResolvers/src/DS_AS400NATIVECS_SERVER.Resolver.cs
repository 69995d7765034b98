/*
 * Controls when a server setting is shown and when it may be left blank. It is hidden under AS/400
 * Native, and under ODBC unless CS_USETOCONNECT is Driver. A blank value is refused under ADONET
 * or Ruby. Under JDBC it is refused when JDBC_CUSTOM_URL is false and JDBC_DRIVER differs from the
 * one driver class named in the condition. All four properties read are listed as dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_AS400NATIVECS_SERVERResolver: DS_AS400NATIVEResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if ((TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0) && (TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") != 0))
				return false;
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The empty-string check and the null check below share the same technology condition,
			// so a missing value and an empty one are refused alike.
			if ((TypedCompare(propertyBag, value, "") == 0) && 
				(((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) && (TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0) && (TypedCompare(propertyBag, "JDBC_DRIVER", "COM.ibm.db2.jdbc.app.DB2Driver") != 0)) ||
				(TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0) || (TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)))
				return false;
				
			if ((Compare(propertyBag, value, null) == 0) && 
				(((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) && (TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0) && (TypedCompare(propertyBag, "JDBC_DRIVER", "COM.ibm.db2.jdbc.app.DB2Driver") != 0)) ||
				(TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0) || (TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)))
				return false;
			  
			return true;
		}

		private static string[] m_dependencies =
		  new string[] { "ACCESS_TECHNO", "CS_USETOCONNECT", "JDBC_CUSTOM_URL", "JDBC_DRIVER" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
