/*
 * Resolver that defaults its property to integer 0 and always hides it.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskPrcDefURNResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Boxed int 0, so callers receive an integer, not a string.
            value = 0;

            return true;
        }
        #endregion



        #region IResolver

        public bool IsVisible(IPropertyBag propertyBag)
        {
            bool result = true;
            // Replaces the initial true, which hides the property for every bag.
            result = false;
            return result;
        }
        public string[] GetDependencies()
        {
            // Null, since nothing is read from the bag.
            return null;
        }
        #endregion
    }
}
