/*
 * Resolver giving a Boolean default of false and hiding its property in every case.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskDeadResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Boxed bool false; the method returns true on every call.
            value = false;

            return true;
        }
        #endregion



        #region IResolver

        public bool IsVisible(IPropertyBag propertyBag)
        {
            bool result = true;
            // Replaces the initial true, whatever the bag holds.
            result = false;
            return result;
        }
        
        public string[] GetDependencies()
        {
            // No dependencies, since IsVisible does not read the bag.
            return null;
        }
        #endregion
    }
}
