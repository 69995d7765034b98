/*
 * Fixes the cell's IsAbstractLayoutControl property at false by default and marks it read-only and
 * hidden in all cases, with no dependencies. The cell align resolver reads this value to decide
 * its own visibility.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLTBLCELLIsAbstractLayoutControlResolver : HTMLTBLCELLResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies() { return null; }
	}
}
