/*
 * Supplies an empty string as the default, reports success for any property bag, and declares no
 * dependencies.
 */
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class  AttributeSDClassThemeStyleResponsiveRuleIdResolver : AttributeSDClassThemeStyleResourceResolverBase, IDefaultResolver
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
