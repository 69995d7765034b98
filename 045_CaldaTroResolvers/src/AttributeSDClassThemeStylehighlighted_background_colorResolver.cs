/*
 * Supplies "Accent" as the default value, reports success for any property bag, and declares no
 * dependencies.
 */
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class  AttributeSDClassThemeStylehighlighted_background_colorResolver : AttributeSDClassThemeStyleResourceResolverBase, IDefaultResolver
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
