/*
 * Hides a line control's HelpKeyword property for every property bag. It sets no default and
 * declares no dependencies.
 */
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
    internal sealed class FORMLINEHelpKeywordResolver : FORMLINEResourceResolverBase, IVisibleResolver
    {
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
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
