/*
 * Names padding and the four padding side properties as dependencies, with no default or
 * validation of its own.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStylepaddingResolver : ErrorViewerClassThemeStyleResourceResolverBase
   	{
		/// <summary>
		/// Order after the first name is top, left, right, bottom.
		/// </summary>
		private static string[] m_dependencies = new string[] { "padding", "padding_top", "padding_left", "padding_right", "padding_bottom" };
		public string[] GetDependencies()  { return m_dependencies;}
   	}
}
