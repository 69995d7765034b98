/*
 * Gives the main datastore property a default of true and always reports it as hidden. Both
 * results are constant and ignore the property bag, which is why the dependency list is null.
 */
using System.Resources;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_ORACLEMAIN_DSResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value  = true;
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
