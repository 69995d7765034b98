/*
 * Default-only resolver whose default depends on PWFTaskType, read through the context rather than
 * the bag directly.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskVisibleResolver : SubProcessResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // When the comparison against N returns 0, the default is false and the method returns
            // true.
            if (TypedCompareFromContext(propertyBag, "PWFTaskType", "N") == 0)
            {
                value = false;
                return true;
            }
            // For any other task type, value is left as true but the method returns false.
            value = true;

            return false;
        }
        #endregion



        #region IResolver

        
        public string[] GetDependencies()
        {
            // Null, even though the default reads PWFTaskType from the context.
            return null;
        }
        #endregion
    }
}
