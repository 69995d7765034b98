/*
 * Decides when the Name property of a tab control applies. Unlike the sibling resolvers that test
 * for 0, this one applies only when UserMode compares as zero against 1. The factory also pairs
 * Name with a separate validity resolver.
 */
using System.Windows.Forms;
using System.Resources;
using Jalnora.Common.Language;
using Jalnora.Common.Helpers;
using Jalnora.Common.StringFormat;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

// [GEN:BEGIN:USING]
// [GEN:END:USING]

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for FORMTABCTRLNameResolver.
	/// </summary>
	// [GEN:BEGIN:ATTRIBUTE]
	// [GEN:END:ATTRIBUTE]
	internal sealed class FORMTABCTRLNameResolver : FORMTABCTRLResourceResolverBase, IApplyResolver
    {
        #region Static implementation

        #endregion
        #region Constructors

        #endregion
        #region IApplyResolver

        /// <summary>
        /// Example: a UserMode matching 0 gives a nonzero compare against 1, so the property is not
        /// applicable.
        /// </summary>
        public bool IsApplicable (IPropertyBag propertyBag)
        { 
            bool r = false;
            // [GEN:BEGIN:IsApplicable]
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				r = true;
            // [GEN:END:IsApplicable]
            return r;
        }

        #endregion
        #region IResolver

        /// <summary>
        /// Returns null, so this resolver names no dependencies.
        /// </summary>
        public string[] GetDependencies ()
        { 
            // [GEN:BEGIN:GetDependencies]
			return null;
			// [GEN:END:GetDependencies]
        }

        #endregion
    }
}
