/*
 * Hides the cell's BaseClass property in every case and declares no dependencies; resource lookup
 * comes from the shared base.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLTBLCELLBaseClassResolver : HTMLTBLCELLResourceResolverBase, IVisibleResolver, IResolver
	{
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies() { return null; }
   }
}
