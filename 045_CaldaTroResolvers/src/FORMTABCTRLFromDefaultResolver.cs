/*
 * Supplies false as the default for the FromDefault property of a tab control and keeps that
 * property hidden whatever the context holds.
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
	/// Summary description for FORMTABCTRLFromDefaultResolver.
	/// </summary>
	// [GEN:BEGIN:ATTRIBUTE]
	// [GEN:END:ATTRIBUTE]
	internal sealed class FORMTABCTRLFromDefaultResolver : FORMTABCTRLResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region Static implementation

        #endregion
        #region Constructors

        #endregion
        #region IDefaultResolver

        /// <summary>
        /// The result comes from whether value is non-null, not from r. The boxed false is a
        /// non-null object, so the method returns true with value holding false.
        /// </summary>
        public bool GetDefaultValue (IPropertyBag propertyBag, out object value)
        { 
            bool r = false;
            // value starts as null, so the method reports no default unless the step below assigns
            // one.
            value = null;
            // [GEN:BEGIN:GetDefaultValue]
            r = true;
			value = false;
			// [GEN:END:GetDefaultValue]
            return value != null;
        }

        #endregion
        #region IVisibleResolver

        /// <summary>
        /// Always false; the property bag is never consulted.
        /// </summary>
        public bool IsVisible (IPropertyBag propertyBag)
        { 
            bool r = false;
            // [GEN:BEGIN:IsVisible]
			r = false;
			// [GEN:END:IsVisible]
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
