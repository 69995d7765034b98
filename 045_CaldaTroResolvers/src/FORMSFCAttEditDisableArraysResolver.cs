/*
 * Marks one property as always read-only and always hidden. Both answers are constants, so the
 * property bag is never read. GetDependencies returns null instead of an array of property names.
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
    internal sealed class FORMSFCAttEditDisableArraysResolver : FORMSFCResourceResolverBase, IReadOnlyResolver, IVisibleResolver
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
        /// Null rather than an empty array, so callers get no list of property names to watch.
        /// </summary>
        public string[] GetDependencies ()
        {
            return null;
        }
    }
}
