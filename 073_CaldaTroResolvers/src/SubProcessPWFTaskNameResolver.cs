/*
 * Resolver giving a subprocess string property the default empty string; it sets no visibility
 * rule.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskNameResolver : SubProcessResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Empty string, returned with true on every call.
            value = "";

            return true;
        }
        #endregion



        #region IResolver
        public string[] GetDependencies()
        {
            // Null, because the default reads nothing from the bag.
            return null;
        }
        #endregion
    }
}
