/*
 * Supplies false as the default for its property and lists no dependencies, relying on the base
 * class only for the shared resource manager.
 */
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common;
using CaldaTro.Common.Parts.WebPanel;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStyleThemeStyleExternalClassResolver : ErrorViewerClassThemeStyleResourceResolverBase, IDefaultResolver
   	{
      	public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
      	{
            // Boxed bool false; a caller reading this default gets an object, not a string.
            value = false;
            return true;
		}
		public string[] GetDependencies()  { return null; }
   	}
}
