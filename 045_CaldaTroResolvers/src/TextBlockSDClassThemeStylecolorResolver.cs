/*
 * Defaults color to the name "Text", unconditionally reporting that a default was supplied, and
 * declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStylecolorResolver : TextBlockSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Text";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
