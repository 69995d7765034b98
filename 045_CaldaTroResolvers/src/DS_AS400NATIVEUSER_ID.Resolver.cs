/*
 * Decides when this setting is shown and when it may be blank. It is hidden under AS/400 Native,
 * under EMBEDDED_SQL with CONNECT_METHOD OPSYS, and whenever the context's TRUSTED_CONNECTION is
 * Yes.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_AS400NATIVEUSER_IDResolver: DS_AS400NATIVEResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if ((TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0) && (TypedCompare(propertyBag, "CONNECT_METHOD", "OPSYS") == 0))
				return false;
			if (CompareFromContext(propertyBag, "TRUSTED_CONNECTION", "Yes") == 0)
				return false;
			return true;

		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// An empty or null value is refused under JDBC whatever TRUSTED_CONNECTION holds.
			// Under ADONET or Ruby it is refused only when TRUSTED_CONNECTION is not Yes. For
			// example, a blank value under ADONET with TRUSTED_CONNECTION Yes passes.
			if ((TypedCompare(propertyBag, value, "") == 0) &&
				((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) || 
				((CompareFromContext(propertyBag, "TRUSTED_CONNECTION", "Yes") != 0) && ((TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0) ||
				(TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)))))
				return false;
			if ((Compare(propertyBag, value, null) == 0) &&
				((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) ||
				((CompareFromContext(propertyBag, "TRUSTED_CONNECTION", "Yes") != 0) && ((TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0) ||
				(TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)))))
				return false;
			return true;
		}

		private static string[] m_dependencies =
		  new string[] { "ACCESS_TECHNO", "CONNECT_METHOD" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
