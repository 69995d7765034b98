/*
 * Names border_color and the four per-side border color properties as dependencies, with no
 * default or validation of its own.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStyleborder_colorResolver : ErrorViewerClassThemeStyleResourceResolverBase
   	{
		/// <summary>
		/// Order is top, right, bottom, left after the first name.
		/// </summary>
		private static string[] m_dependencies = new string[] { "border_color", "border_top_color", "border_right_color", "border_bottom_color", "border_left_color" };
		public string[] GetDependencies()  { return m_dependencies;}
   	}
}
