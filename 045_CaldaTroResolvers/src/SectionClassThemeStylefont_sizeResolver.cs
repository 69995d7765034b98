/*
 * Theme style resolver with one own method, GetDependencies, which returns null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class SectionClassThemeStylefont_sizeResolver : SectionClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
