/*
 * Supplies 10 as the default for the Left property of a tab control, whatever the property bag
 * holds, and declares no dependencies.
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
	/// Summary description for FORMTABCTRLLeftResolver.
	/// </summary>
	// [GEN:BEGIN:ATTRIBUTE]
	// [GEN:END:ATTRIBUTE]
	internal sealed class FORMTABCTRLLeftResolver : FORMTABCTRLResourceResolverBase, IDefaultResolver
    {
        #region Static implementation

        #endregion
        #region Constructors

        #endregion
        #region IDefaultResolver

        /// <summary>
        /// Returns true because the boxed 10 is non-null; the result tests value, not r, and the
        /// property bag is not read.
        /// </summary>
        public bool GetDefaultValue (IPropertyBag propertyBag, out object value)
        { 
            bool r = false;
            // Starts null so that the method would report no default if nothing were assigned.
            value = null;
            // [GEN:BEGIN:GetDefaultValue]
            r = true;
			value = 10;
			// [GEN:END:GetDefaultValue]
            return value != null;
        }

        #endregion
        #region IResolver

        /// <summary>
        /// Returns null rather than a list of dependency names.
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
