/*
 * Gives the lock-retry property a default of 10 and marks it applicable only for the ADONET, ODBC,
 * JDBC and Ruby technologies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLITELOCK_RETRYResolver : DS_SQLITEResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 10;
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Any other ACCESS_TECHNO value, such as AS/400 Native, makes the property not
			// applicable.
			if ((TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0))
			  return true;
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] {
			"ACCESS_TECHNO",
		};
	}
}
