/*
 * Keeps the last-change timestamp property hidden in every case. It declares no dependencies, and
 * the property bag never affects the answer.
 */
using System.Resources;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_ORACLEDS_LAST_CHANGEResolver : DS_ORACLEResourceResolverBase, IVisibleResolver, IResolver
    {
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        #region ISupportDependency Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
