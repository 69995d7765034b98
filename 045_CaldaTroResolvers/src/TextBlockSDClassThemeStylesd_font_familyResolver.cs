/*
 * Basic resolver for sd_font_family, with no dependencies (returns null).
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStylesd_font_familyResolver : TextBlockSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
