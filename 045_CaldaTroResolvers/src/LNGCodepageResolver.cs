/*
 * Codepage resolver whose only member, GetDependencies, hides the base version with new and
 * returns null.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	using CaldaTro.Common;
	using CaldaTro.Common.Objects;

    internal sealed class LNGCodepageResolver : LNGResourceResolverBase
    {
        public new string[] GetDependencies()
        {
            return null;
        }
    }
}
