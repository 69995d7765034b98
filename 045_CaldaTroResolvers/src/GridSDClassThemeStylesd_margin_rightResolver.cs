/*
 * Declares no dependencies; only GetDependencies is added, and it returns null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GridSDClassThemeStylesd_margin_rightResolver : GridSDClassThemeStyleResourceResolverBase
	{
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
