/*
 * Basic resolver for sd_border_width, with no dependencies. Its validator and after-set handler
 * are registered in the factory.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStylesd_border_widthResolver : TextBlockSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
