/*
 * Governs IsMain, which the App* and SOAP resolvers read. It defaults to false and becomes
 * read-only and hidden when comparing ObjIsStyle with true returns 0. It is also hidden when the
 * context value WEB_COMP compares with "Master" to 0.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RPTIsMainResolver : RPTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "ObjIsStyle" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ObjIsStyle", true) == 0)
				return true;

			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ObjIsStyle", true) == 0)
				return false;

			if (CompareFromContext(propertyBag, "WEB_COMP", "Master") == 0)
				return false;

			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Here the proposed value itself, not a property name, is compared with true; such a
			// value is rejected only when WEB_COMP also compares with "Master" to 0.
			if (TypedCompare(propertyBag, value, true) == 0 && CompareFromContext(propertyBag, "WEB_COMP", "Master") == 0)
				return false;

			return true;
		}

		public string[] GetDependencies() { return m_dependencies; }
	}
}
