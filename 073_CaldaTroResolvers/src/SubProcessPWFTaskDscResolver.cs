/*
 * Resolver for a subprocess string property with the default empty string; the property is always
 * hidden.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskDscResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The empty string rather than null, so the property starts with a text value.
            value = "";

            return true;
        }
        #endregion



        #region IResolver

        public bool IsVisible(IPropertyBag propertyBag)
        {
            bool result = true;
            // Replaces the initial true regardless of propertyBag.
            result = false;
            return result;
        }
        public string[] GetDependencies()
        {
            // Null, as neither method reads other properties.
            return null;
        }
        #endregion
    }
}
