/*
 * Basic resolver for the grouped padding. It lists sd_padding itself, then the top, left, right
 * and bottom sides, as dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStylesd_paddingResolver : TextBlockSDClassThemeStyleResourceResolverBase
	{
		private static string[] m_dependencies = new string[]
		{
			"sd_padding",
			"sd_padding_top",
			"sd_padding_left",
			"sd_padding_right",
			"sd_padding_bottom"
		};

		public string[] GetDependencies()
		{
			return TextBlockSDClassThemeStylesd_paddingResolver.m_dependencies;
		}
	}
}
