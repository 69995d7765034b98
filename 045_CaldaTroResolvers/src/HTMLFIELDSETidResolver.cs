/*
 * Makes the id property of an HTMLFIELDSET control applicable only when the context's UserMode
 * compares equal to 1. Validity is checked by the ControlNameValidResolver in the factory.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Resources;
using Jalnora.Common.Resources;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLFIELDSETidResolver : HTMLFIELDSETResourceResolverBase, IApplyResolver
	{
        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // UserMode 0, the case where Internalname applies, returns false here.
            if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return true;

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
