/*
 * Resolver for HelpHtmlPageCss whose GetDependencies returns null, so it declares no dependencies.
 */
namespace CaldaTro.Resolvers
{
    internal sealed class HELPGENSETTINGSHelpHtmlPageCssResolver : HELPGENSETTINGSResourceResolverBase
    {
        #region IResolver Members

        public string[] GetDependencies() 
        {
		    return null;
        }

        #endregion
    }
}
