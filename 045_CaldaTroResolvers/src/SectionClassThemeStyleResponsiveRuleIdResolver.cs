/*
 * Supplies the default for the responsive rule id: an empty string, with success reported and no
 * dependencies on other properties.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SectionClassThemeStyleResponsiveRuleIdResolver : SectionClassThemeStyleResourceResolverBase, IDefaultResolver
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
