/*
 * Resolver for HelpKeyword that always supplies the default 6 and always reports the property as
 * hidden, reading no other property and declaring no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class IDXHelpKeywordResolver : IDXResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// Returns true with value 6 regardless of the bag's contents.
        /// </summary>
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
        {
            value = 6;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies() 
        {
		    return null;
        }

        #endregion
    }
}
