/*
 * Gives the help keyword property a fixed default of 22 and always reports it as hidden. Neither
 * method reads the property bag, so no dependencies are declared and both answers are constant.
 */
using System.Resources;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_ORACLEHelpKeywordResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value  = 22;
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
