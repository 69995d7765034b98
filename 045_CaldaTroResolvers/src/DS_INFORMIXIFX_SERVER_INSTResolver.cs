/*
 * Handles a server-instance property that is shown only for JDBC and ADONET. It may be empty or
 * null under JDBC but must be filled for ADONET; ACCESS_TECHNO is its only dependency.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXIFX_SERVER_INSTResolver : DS_INFORMIXResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			// Any technology other than JDBC and ADONET, ODBC and Ruby included, hides the field.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
			{
				return false;
			}
			if (Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
			{
				return false;
			}
			return true;
		}

		private static string[] m_dependencies = new string[] 
			{ "ACCESS_TECHNO" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
