/*
 * Decides when a user-ID property is shown and when it may be empty or null. It is hidden for
 * AS/400 Native, for EMBEDDED_SQL with CONNECT_METHOD "OPSYS", and whenever TRUSTED_CONNECTION in
 * the context is "Yes". TRUSTED_CONNECTION is read through TypedCompareFromContext rather than
 * from the bag, and GetDependencies names only ACCESS_TECHNO and CONNECT_METHOD.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXUSER_IDResolver : DS_INFORMIXResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0 && TypedCompare(propertyBag, "CONNECT_METHOD", "OPSYS") == 0)
			{
				return false;
			}
			if (TypedCompareFromContext(propertyBag, "TRUSTED_CONNECTION", "Yes") == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				// This reads as JDBC or (non-trusted ADONET or Ruby). So ADONET and
				// Ruby accept an empty user ID on a trusted connection.
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || (TypedCompareFromContext(propertyBag, "TRUSTED_CONNECTION", "Yes") != 0 && (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)))
				{
					return false;
				}
			}
			// Null gets the same test as the empty string; for example, JDBC refuses both even
			// when trusted, while ODBC and EMBEDDED_SQL accept both.
			if (Compare(propertyBag, value, null) == 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || (TypedCompareFromContext(propertyBag, "TRUSTED_CONNECTION", "Yes") != 0 && (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)))
				{
					return false;
				}
			}
			return true;
		}

		private static string[] m_dependencies = new string[] 
			{ "ACCESS_TECHNO", "CONNECT_METHOD" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
