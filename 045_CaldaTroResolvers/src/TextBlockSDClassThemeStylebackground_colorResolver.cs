/*
 * Defaults background_color to the name "Dominant", unconditionally reporting that a default was
 * supplied, and declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStylebackground_colorResolver : TextBlockSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Dominant";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
