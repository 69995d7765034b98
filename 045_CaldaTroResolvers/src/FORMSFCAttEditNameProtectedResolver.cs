/*
 * Fixes one property as read-only and hidden for every bag. Neither predicate reads the bag, so
 * the outcome never changes with the form or control.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDPanel;
using CaldaTro.Common.Objects.KBModel;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Services;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMSFCAttEditNameProtectedResolver : FORMSFCResourceResolverBase, IReadOnlyResolver, IVisibleResolver
    {
        public bool IsReadOnly (IPropertyBag propertyBag)
        {
            return true;
        }

        public bool IsVisible (IPropertyBag propertyBag)
        {
            return false;
        }
        /// <summary>
        /// Returns null because neither constant answer depends on another property; callers must
        /// expect null rather than an empty array.
        /// </summary>
        public string[] GetDependencies ()
        {
            return null;
        }
    }
}
