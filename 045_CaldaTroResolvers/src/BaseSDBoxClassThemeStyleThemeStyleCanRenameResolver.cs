/*
 * Default resolver for ThemeStyleCanRename. It always yields true, reports success and declares no
 * dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed class BaseSDBoxClassThemeStyleThemeStyleCanRenameResolver : BaseSDBoxClassThemeStyleResourceResolverBase, IDefaultResolver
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
