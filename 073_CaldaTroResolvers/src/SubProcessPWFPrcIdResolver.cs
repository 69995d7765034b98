/*
 * Resolver for the subprocess PWFPrcId property: it gives the integer default 0 and always reports
 * the property as hidden.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFPrcIdResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Boxed int 0; the method returns true on every call.
            value = 0;

            return true;
        }
        #endregion



        #region IResolver

        public bool IsVisible(IPropertyBag propertyBag)
        {
            bool result = true;
            // Overwrites the initial true, so the property is hidden whatever the bag holds.
            result = false;
            return result;
        }
        public string[] GetDependencies()
        {
            // Null, since neither method reads other properties.
            return null;
        }
        #endregion
    }
}
