/*
 * Shows a setting for every ACCESS_TECHNO except AS/400 Native, JDBC and EMBEDDED_SQL.
 * ACCESS_TECHNO is the only property read and the single dependency.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_AS400NATIVEDS_DBMS_ADDINFOResolver: DS_AS400NATIVEResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			// Values such as ODBC, ADONET or Ruby leave the setting visible.
			if ((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) ||
				(TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0))
				return false;			
			return true;
		}
		private static string[] m_dependencies =
			new string[] { "ACCESS_TECHNO" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
