/*
 * Basic resolver for the grouped margin. It lists the four side properties as dependencies in the
 * order top, left, bottom, right.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStylesd_marginResolver : TextBlockSDClassThemeStyleResourceResolverBase
	{
		private static string[] m_dependencies = new string[]
		{
			"sd_margin_top",
			"sd_margin_left",
			"sd_margin_bottom",
			"sd_margin_right"
		};

		public string[] GetDependencies()
		{
			return TextBlockSDClassThemeStylesd_marginResolver.m_dependencies;
		}
	}
}
