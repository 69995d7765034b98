/*
 * Decides when the database-name property is shown and when an empty or null value is rejected,
 * based on the chosen access technology, the JDBC custom-URL flag and, for ODBC, the
 * CS_USETOCONNECT context value.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLITECS_DBNAMEResolver : DS_SQLITEResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The name is hidden for AS/400 Native, and also for JDBC with JDBC_CUSTOM_URL true.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			  return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0)
			  return false;
			return true;
		}
		public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			// The long condition requires a name unless the technology is JDBC with
			// JDBC_CUSTOM_URL not false, or ODBC whose context CS_USETOCONNECT is not "Driver";
			// for example, ODBC with "Driver" and an empty value returns false.
			if (TypedCompare(propertyBag, value, "") == 0 && (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") != 0 || TypedCompareFromContext(propertyBag, "CS_USETOCONNECT", "Driver") == 0) && ((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0) || (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 ||TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0 || (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") != 0))))
			  return false;
			// Same rule as above, applied to a null value through Compare instead of TypedCompare.
			if (Compare(propertyBag, value, null) == 0 && (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") != 0 || TypedCompareFromContext(propertyBag, "CS_USETOCONNECT", "Driver") == 0) && ((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0) || (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 ||TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0 || (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") != 0))))
			  return false;
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// CS_USETOCONNECT is read from the context rather than the bag, so it is not listed here.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"ACCESS_TECHNO",
			"JDBC_CUSTOM_URL",
		};
	}
}
