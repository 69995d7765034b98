/*
 * Defaults ThemeStyleCanRename to true, unconditionally returning true to report that a default
 * was supplied, and declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStyleThemeStyleCanRenameResolver : TextBlockSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
