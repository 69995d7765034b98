/*
 * Defaults the transformation reference to the literal string "(none)", not an empty string or
 * null, and declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStyleThemeTransformationReferenceResolver : TextBlockSDClassThemeStyleResourceResolverBase, IDefaultResolver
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
