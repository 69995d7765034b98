/*
 * Supplies an empty string as the default for its property and lists no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStyleResponsiveRuleIdResolver : ErrorViewerClassThemeStyleResourceResolverBase, IDefaultResolver
   	{
      	public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
      	{
            value = "";
            // Returning true alongside the assigned value reports that a default was produced.
            return true;
		}
		public string[] GetDependencies()  { return null; }
   	}
}
