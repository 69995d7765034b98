/*
 * Supplies the default for HelpHtmlPageIncludeAttRef and declares no dependencies. GetDefaultValue
 * ignores the property bag and always returns true with value false.
 */
namespace CaldaTro.Resolvers
{
    internal sealed class HELPGENSETTINGSHelpHtmlPageIncludeAttRefResolver : HELPGENSETTINGSResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// Agrees with the false default set on this property's definition in
        /// HELPGENSETTINGSDefinitionLoader.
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
