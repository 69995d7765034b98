/*
 * Both paths of the visibility test return false, so this flag is hidden whatever UserMode or
 * FormType hold. It reports null from GetDependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLCOLIsUserControlResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver
    {
        #region IVisibleResolver Members
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag, PropertyNamesWCF.UserMode, UserModes.Test) != 0 ||
			    CompareFromContext(propertyBag, PropertyNamesWCF.FormType, FormTypes.Text) == 0)
                return false;
            return false;
        }

        #endregion

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
