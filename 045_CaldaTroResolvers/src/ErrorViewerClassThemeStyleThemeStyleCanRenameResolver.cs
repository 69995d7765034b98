/*
 * Supplies true as the default for its property and lists no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStyleThemeStyleCanRenameResolver : ErrorViewerClassThemeStyleResourceResolverBase, IDefaultResolver
   	{
      	public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
      	{
            // A boxed bool, so callers receive an object holding true rather than a string.
            value = true;
            return true;
		}
		public string[] GetDependencies()  { return null; }
   	}
}
