/*
 * Theme style resolver whose GetDependencies returns a shared static array of the four per-side
 * margin property names.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockClassThemeStylemarginResolver : TextBlockClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

		static string[] m_dependencies = new string[] { "margin_top", "margin_left", "margin_bottom", "margin_right" };
	}
}
