/*
 * Supplies the default for the ASYNC_COMP property, which is boolean true, and reports no
 * dependencies on other properties.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class CBLASYNC_COMPResolver : CBLResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver Members
        /// <summary>
        /// Ignores the bag, so the default is true whatever the other settings hold.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }
        #endregion

        public string[] GetDependencies()
        {
            return null;
        }}
}
