/*
 * Default resolver for ThemeStyleExternalClass. It always yields false, reports success and
 * declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed class BaseCSSClassThemeStyleThemeStyleExternalClassResolver : BaseCSSClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
