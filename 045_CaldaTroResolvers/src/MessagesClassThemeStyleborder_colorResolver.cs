/*
 * Resolves the border_color theme style property and declares it dependent on border_color itself
 * plus the top, right, bottom and left border colour properties.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	[DefaultResolverImplementation]
    internal sealed class MessagesClassThemeStyleborder_colorResolver : 
		MessagesClassThemeStyleResourceResolverBase
	{
		private static string[] m_dependencies = new string[]
		{
			"border_color",
			"border_top_color",
			"border_right_color",
			"border_bottom_color",
			"border_left_color"
		};

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
