/*
 * Gives the reorganization generator property a fixed default of 8 and always reports it as
 * hidden. Neither answer reads the property bag, so the dependency list is null.
 */
using System.Resources;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_ORACLEREORG_GENResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value  = 8;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        #region ISupportDependency Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
