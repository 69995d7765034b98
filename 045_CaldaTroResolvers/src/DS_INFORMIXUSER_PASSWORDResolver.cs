/*
 * Applies the user-ID rules unchanged to a password property: the same three conditions hide it,
 * and the same JDBC, ADONET and Ruby rule refuses an empty or null value. Visibility reads
 * TRUSTED_CONNECTION from the context, so a trusted connection hides the field for every
 * technology.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXUSER_PASSWORDResolver : DS_INFORMIXResourceResolverBase, IValidResolver, IVisibleResolver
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
				// Grouped as for the user ID: a trusted connection exempts both ADONET and Ruby.
				// Example: Ruby with TRUSTED_CONNECTION "Yes" accepts an empty password and an
				// empty user ID.
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || TypedCompareFromContext(propertyBag, "TRUSTED_CONNECTION", "Yes") != 0 && (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0))
				{
					return false;
				}
			}
			// JDBC without a password fails even when a trusted connection hides the field,
			// because the JDBC clause is not tied to TRUSTED_CONNECTION.
			if (Compare(propertyBag, value, null) == 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || TypedCompareFromContext(propertyBag, "TRUSTED_CONNECTION", "Yes") != 0 && (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0))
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
