/*
 * Declares that border color depends on itself and the four per-side border color properties;
 * nothing else is resolved here.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SectionClassThemeStyleborder_colorResolver : SectionClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		static string[] m_dependencies = new string[]{"border_color", "border_top_color", "border_right_color","border_bottom_color","border_left_color"};
	}
}
