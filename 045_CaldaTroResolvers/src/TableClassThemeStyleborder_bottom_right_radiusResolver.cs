/*
 * Derives from TableClassThemeStyleResourceResolverBase and adds only GetDependencies, which
 * always returns null, so any further behavior of this resolver comes from the base class.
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
    internal sealed class TableClassThemeStyleborder_bottom_right_radiusResolver : TableClassThemeStyleResourceResolverBase
    {			     
        public string[] GetDependencies()
        {
			return null;
        }
    }
}
