/*
 * Resolver that supplies only a default, integer 0; it sets no visibility or values of its own.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskEstDurResolver : SubProcessResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Boxed int 0, returned with true on every call.
            value = 0;

            return true;
        }
        #endregion



        #region IResolver

        
        public string[] GetDependencies()
        {
            // Null, because the default does not depend on other properties.
            return null;
        }
        #endregion
    }
}
