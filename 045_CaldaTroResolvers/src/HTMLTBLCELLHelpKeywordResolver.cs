/*
 * Supplies the integer 60 as the cell's HelpKeyword default, reports that a default exists, and
 * keeps the property hidden with no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLTBLCELLHelpKeywordResolver : HTMLTBLCELLResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 60;
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies() { return null; }
	}
}
