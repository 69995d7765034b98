/*
 * Makes the Internalname property applicable only when the context's UserMode compares equal to 0.
 * This is the opposite case from the id resolver's UserMode 1 test.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using System.Resources;
using CaldaTro.Common.Resources;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLFIELDSETInternalnameResolver : HTMLFIELDSETResourceResolverBase, IApplyResolver
	{
        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
			// A zero compare means a match, so UserMode 1 returns false here.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0 )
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
