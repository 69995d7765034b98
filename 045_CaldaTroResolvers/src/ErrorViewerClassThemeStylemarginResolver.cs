/*
 * Names the four margin side properties as dependencies and adds no default or validation.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStylemarginResolver : ErrorViewerClassThemeStyleResourceResolverBase
   	{
		/// <summary>
		/// Order is top, left, bottom, right.
		/// </summary>
		private static string[] m_dependencies = new string[] { "margin_top", "margin_left", "margin_bottom", "margin_right" };
		public string[] GetDependencies()  { return m_dependencies;}
   	}
}
