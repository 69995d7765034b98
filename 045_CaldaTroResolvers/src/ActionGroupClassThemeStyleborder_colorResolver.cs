/*
 * Resolver whose single member reports a fixed dependency list: border_color plus the top, right,
 * bottom and left border colour properties.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ActionGroupClassThemeStyleborder_colorResolver : ActionGroupClassThemeStyleResourceResolverBase
	{
		static string[] m_dependencies = new string[] { "border_color", "border_top_color", "border_right_color", "border_bottom_color", "border_left_color" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
