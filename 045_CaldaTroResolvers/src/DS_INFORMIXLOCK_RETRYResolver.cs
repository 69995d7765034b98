/*
 * Supplies a numeric property with a default of 10 that applies only for the ADONET, ODBC, JDBC
 * and Ruby access technologies. ACCESS_TECHNO is declared as its only dependency.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXLOCK_RETRYResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IApplyResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is a boxed int, not a string, because this property has no value list.
			value = 10;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Matching any one of the four technologies is enough; "EMBEDDED_SQL", for example,
			// matches none of them.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)
			{
				return true;
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
	}
}
