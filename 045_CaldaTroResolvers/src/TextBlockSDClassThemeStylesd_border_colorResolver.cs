/*
 * Defaults sd_border_color to "Accent", unconditionally reporting that a default was supplied, and
 * declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStylesd_border_colorResolver : TextBlockSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Accent";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
