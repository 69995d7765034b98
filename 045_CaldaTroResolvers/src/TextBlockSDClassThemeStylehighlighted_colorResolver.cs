/*
 * Defaults highlighted_color to "Accent Text", a two-word name containing a space, and declares no
 * dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStylehighlighted_colorResolver : TextBlockSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Accent Text";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
