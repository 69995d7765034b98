/*
 * Supplies an integer default of 10 and makes the setting apply only under ADONET, ODBC, JDBC or
 * Ruby.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_AS400NATIVELOCK_RETRYResolver: DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 10;
			return true;
		}
        #endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Any other ACCESS_TECHNO, such as AS/400 Native or EMBEDDED_SQL, makes the setting
			// inapplicable. ACCESS_TECHNO is the one dependency.
			if ((TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0) ||
				(TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0) ||
				(TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) ||
				(TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0))
				return true;
			return false;
		}
        #endregion
		private static string[] m_dependencies =
		  new string[] { "ACCESS_TECHNO" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
