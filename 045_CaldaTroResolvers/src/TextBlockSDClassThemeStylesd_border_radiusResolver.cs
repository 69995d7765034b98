/*
 * Basic resolver for sd_border_radius with no dependencies; the factory adds its length
 * validation.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStylesd_border_radiusResolver : TextBlockSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
