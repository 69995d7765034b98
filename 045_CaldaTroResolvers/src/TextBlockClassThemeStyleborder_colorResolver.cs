/*
 * Theme style resolver whose GetDependencies returns a shared static array naming border_color and
 * the four per-side border colour properties.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockClassThemeStyleborder_colorResolver : TextBlockClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

		static string[] m_dependencies = new string[]
		{
			"border_color", "border_top_color", "border_right_color", "border_bottom_color",
			"border_left_color"
		};
	}
}
