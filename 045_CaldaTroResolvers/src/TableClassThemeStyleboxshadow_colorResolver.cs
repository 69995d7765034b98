/*
 * Extends TableClassThemeStyleResourceResolverBase with one member, GetDependencies, which returns
 * null on every call; all other behavior of this resolver is inherited from that base.
 */
using CaldaTro.Common;
using static CaldaTro.Common.Properties;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resources;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Webcontext;

namespace CaldaTro.Resolvers
{
    internal sealed class TableClassThemeStyleboxshadow_colorResolver : TableClassThemeStyleResourceResolverBase
    {			     
        public string[] GetDependencies()
        {
			return null;
        }
    }
}
