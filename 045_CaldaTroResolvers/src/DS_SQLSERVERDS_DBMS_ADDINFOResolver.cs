/*
 * Shows this property for every ACCESS_TECHNO except AS/400 Native, JDBC and EMBEDDED_SQL; each of
 * those makes IsVisible return false, while ODBC, for instance, leaves it visible. Only
 * ACCESS_TECHNO is read, hence the single dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERDS_DBMS_ADDINFOResolver : DS_SQLSERVERResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[1]{"ACCESS_TECHNO"};
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0
				|| TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
				return false;
			return true;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
