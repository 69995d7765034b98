/*
 * Defaults a property to false and locks it when ObjIsStyle is true. It is hidden when ObjIsStyle
 * is true or when WEB_COMP is "Master", so both are declared as dependencies.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPIsMainResolver : WBPResourceResolverBase, IDefaultResolver, IVisibleResolver, IReadOnlyResolver, IValidResolver
	{
		static string[] m_dependencies = new string[] { "ObjIsStyle", "WEB_COMP" };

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

			if (TypedCompare(propertyBag, "WEB_COMP", "Master") == 0)
				return false;

			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Rejects only a proposed true combined with WEB_COMP "Master". Any value that does
			// not compare equal to true passes, and true passes for WEB_COMP "Yes" or "No".
			if (TypedCompare(propertyBag, value, true) == 0 && TypedCompare(propertyBag, "WEB_COMP", "Master") == 0)
				return false;

			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

	}
}
