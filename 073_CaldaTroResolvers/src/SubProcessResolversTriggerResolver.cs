/*
 * Resolver that always hides its property and declares no dependencies.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessResolversTriggerResolver : SubProcessResourceResolverBase, IVisibleResolver
    {
        #region IResolver

        public bool  IsVisible(IPropertyBag propertyBag)
        {
            bool result = true;
            // Replaces the initial true, so the result never depends on propertyBag.
            result = false;
            return result;
        }

        public string[] GetDependencies()
        {
            // Null, since IsVisible reads nothing from the bag.
            return null;
        }

        #endregion
    }
}
