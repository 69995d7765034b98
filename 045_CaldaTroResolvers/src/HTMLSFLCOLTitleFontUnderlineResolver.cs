/*
 * Applies the title underline-font property only when UserMode compares equal to Edit. It has no
 * visibility or default rule and reports null as its dependency list.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLCOLTitleFontUnderlineResolver : HTMLSFLCOLResourceResolverBase, IApplyResolver
    {
        #region IApplyResolver Members
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag, PropertyNamesWCF.UserMode, UserModes.Edit) == 0)
            {
                return true;
            }
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
}
