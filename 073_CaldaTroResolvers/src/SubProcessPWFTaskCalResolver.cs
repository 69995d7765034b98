/*
 * Visibility-only resolver that always hides its property; it declares no default or values.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskCalResolver : SubProcessResourceResolverBase, IVisibleResolver
    {

        #region Values
        #endregion


        #region IResolver

        public bool IsVisible(IPropertyBag propertyBag)
        {
            bool result = true;
            // Overwrites the initial true, so the result never depends on propertyBag.
            result = false;
            return result;
        }

        public string[] GetDependencies()
        {
            // Null, because IsVisible reads nothing from the bag.
            return null;
        }

        #endregion
    }
}
