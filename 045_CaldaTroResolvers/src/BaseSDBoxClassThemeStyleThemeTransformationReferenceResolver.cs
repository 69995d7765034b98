/*
 * Default resolver for ThemeTransformationReference. It always yields the literal string "(none)",
 * reports success and declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed class BaseSDBoxClassThemeStyleThemeTransformationReferenceResolver : BaseSDBoxClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "(none)";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
