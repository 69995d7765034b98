/*
 * Controls when a password is shown and when it may be blank, following the same rules as the user
 * ID. AS/400 Native, EMBEDDED_SQL with CONNECT_METHOD "OPSYS", and a trusted connection hide it. A
 * blank or null value fails under JDBC, and under ADONET or Ruby unless TRUSTED_CONNECTION is
 * "Yes".
 */
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_POSTGRESQLUSER_PASSWORDResolver : DS_POSTGRESQLResourceResolverBase, IValidResolver, IVisibleResolver
	{
		/// <summary>
		/// Lists the bag properties the rules compare. TRUSTED_CONNECTION comes from the context
		/// lookup instead.
		/// </summary>
		static private string[] m_dependencies = 
		{ 
			"ACCESS_TECHNO", 
			"CONNECT_METHOD"
		};
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			// Both conditions must hold: EMBEDDED_SQL with any other connect method keeps the
			// field visible.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0 && TypedCompare(propertyBag, "CONNECT_METHOD", "OPSYS") == 0)
			{
				return false;
			}
			// A trusted connection hides the field for every technology that reaches this check.
			if (TypedCompareFromContext(propertyBag, "TRUSTED_CONNECTION", "Yes") == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Blank or null is always rejected under JDBC. Under ADONET or Ruby it is rejected only
		/// when the connection is not trusted, as for the user ID.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The JDBC test ignores trust, so a blank password under JDBC fails even with
			// TRUSTED_CONNECTION "Yes". Under ODBC a blank passes. The null test below repeats the
			// same condition.
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || (TypedCompareFromContext(propertyBag, "TRUSTED_CONNECTION", "Yes") != 0 && (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)))
				{
					return false;
				}
			}
			if (Compare(propertyBag, value, null) == 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || (TypedCompareFromContext(propertyBag, "TRUSTED_CONNECTION", "Yes") != 0 && (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)))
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
