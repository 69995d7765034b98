/*
 * LanguageLocalization resolver whose only member hides the base GetDependencies with new and
 * returns null.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	using CaldaTro.Common;
	using CaldaTro.Common.Objects;

    internal sealed class LNGLanguageLocalizationResolver : LNGResourceResolverBase
    {
        public new string[] GetDependencies()
        {
            return null;
        }
    }
}
