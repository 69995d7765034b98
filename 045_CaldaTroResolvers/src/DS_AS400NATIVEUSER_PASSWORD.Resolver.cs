/*
 * Applies the same visibility and blank-value rules as the USER_ID resolver. The setting is hidden
 * under AS/400 Native, under EMBEDDED_SQL with CONNECT_METHOD OPSYS, and when the context's
 * TRUSTED_CONNECTION is Yes.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_AS400NATIVEUSER_PASSWORDResolver: DS_AS400NATIVEResourceResolverBase, IValidResolver, IVisibleResolver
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
			// An empty or null value is refused under JDBC in every case. Under ADONET or Ruby it
			// is refused only when TRUSTED_CONNECTION is not Yes. For example, a null value under
			// Ruby with TRUSTED_CONNECTION No fails.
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
