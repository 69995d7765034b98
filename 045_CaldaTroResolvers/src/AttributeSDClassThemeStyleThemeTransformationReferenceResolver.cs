/*
 * Supplies the string "(none)" as the default, reports success for any property bag, and declares
 * no dependencies.
 */
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class  AttributeSDClassThemeStyleThemeTransformationReferenceResolver : AttributeSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "(none)";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
