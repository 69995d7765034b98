/*
 * Default resolver for ResponsiveRuleId. It always yields the empty string, reports success and
 * declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	sealed class BaseCSSClassThemeStyleResponsiveRuleIdResolver : BaseCSSClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
