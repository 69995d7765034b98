/*
 * Defaults highlighted_background_color to "Accent", the same value sd_border_color uses, and
 * declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStylehighlighted_background_colorResolver : TextBlockSDClassThemeStyleResourceResolverBase, IDefaultResolver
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
