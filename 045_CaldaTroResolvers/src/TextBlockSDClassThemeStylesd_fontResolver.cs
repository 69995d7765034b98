/*
 * Basic resolver for sd_font whose dependency list names sd_font itself, held in a static array
 * returned on each call.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStylesd_fontResolver : TextBlockSDClassThemeStyleResourceResolverBase
	{
		private static string[] m_dependencies = new string[]
		{
			"sd_font"
		};

		public string[] GetDependencies()
		{
			return TextBlockSDClassThemeStylesd_fontResolver.m_dependencies;
		}
	}
}
