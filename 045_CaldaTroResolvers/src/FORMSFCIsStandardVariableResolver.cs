/*
 * Makes the standard-variable flag read-only and hidden for every bag. Both predicates return
 * constants without inspecting the bag, and GetDependencies returns null.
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
    internal sealed class FORMSFCIsStandardVariableResolver : FORMSFCResourceResolverBase, IReadOnlyResolver, IVisibleResolver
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
        /// Null here because neither constant answer depends on another property.
        /// </summary>
        public string[] GetDependencies ()
        {
            return null;
        }
    }
}
