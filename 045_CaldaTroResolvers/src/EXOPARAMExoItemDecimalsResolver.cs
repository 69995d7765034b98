/*
 * Always hides ExoItemDecimals and returns null from GetDependencies; the factory registers this
 * property's default through a separate resolver.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOPARAMExoItemDecimalsResolver : EXOPARAMResourceResolverBase, IVisibleResolver
    {

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
			return false;
        }

        #endregion

        public string[] GetDependencies()
		{
			return null;
		}
    }
}
