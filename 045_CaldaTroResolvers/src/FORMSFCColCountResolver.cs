/*
 * Keeps a column-count property hidden for every bag. IsVisible returns false without reading
 * anything, and GetDependencies returns null because no other property affects that answer.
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
    internal sealed class FORMSFCColCountResolver : FORMSFCResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible (IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies ()
        {
            return null;
        }
    }
}
