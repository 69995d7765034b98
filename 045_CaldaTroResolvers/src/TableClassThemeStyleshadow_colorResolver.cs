/*
 * Subclasses the shared table-class theme style resolver base and adds only a GetDependencies
 * method that returns null.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class TableClassThemeStyleshadow_colorResolver : TableClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
