/*
 * Default resolver for HelpHtmlPageIncludeTitle with no dependencies. Whatever the property bag
 * holds, GetDefaultValue sets value to false and returns true.
 */
namespace CaldaTro.Resolvers
{
    internal sealed class HELPGENSETTINGSHelpHtmlPageIncludeTitleResolver : HELPGENSETTINGSResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// The same false default appears on this property's definition in the loader.
        /// </summary>
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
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
