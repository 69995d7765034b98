/*
 * Only reports no dependencies, returning null; resource access comes from the base class.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupSeparatorSDClassThemeStylebackground_imageResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase
	{
        public string[] GetDependencies()
        {
            return null;
        }
	}
}
