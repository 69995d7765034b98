/*
 * Decides when a user id is shown and when it must be non-empty. IsVisible hides it for AS/400
 * Native, for EMBEDDED_SQL with CONNECT_METHOD OPSYS, and whenever TRUSTED_CONNECTION is "Yes".
 * IsValid treats empty and null alike. It refuses them for JDBC in every case, and for ADONET or
 * Ruby unless TRUSTED_CONNECTION is "Yes".
 */
using System.Drawing.Design;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERUSER_IDResolver : DS_SQLSERVERResourceResolverBase, IValidResolver, IVisibleResolver
	{
		private static string[] m_dependencies = new string[3]{"ACCESS_TECHNO", "CONNECT_METHOD", "TRUSTED_CONNECTION"};
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0
			&& TypedCompare(propertyBag, "CONNECT_METHOD", "OPSYS") == 0)
				return false;
			if (TypedCompare(propertyBag, "TRUSTED_CONNECTION", "Yes") == 0)
				return false;
			return true;
		}

		#endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// For example, ADONET with TRUSTED_CONNECTION "No" and an empty value returns false,
			// and the same with "Yes" returns true. JDBC with an empty value returns false
			// whatever TRUSTED_CONNECTION holds. ODBC with an empty value returns true.
			if (TypedCompare(propertyBag, value, string.Empty) == 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0
				|| (TypedCompare(propertyBag, "TRUSTED_CONNECTION", "Yes") != 0
				&& (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0
				|| TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)))
					return false;
			}
			if (Compare(propertyBag, value, null) == 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0
				|| (TypedCompare(propertyBag, "TRUSTED_CONNECTION", "Yes") != 0
				&& (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0
				|| TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)))
					return false;
			}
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
