/*
 * Theme style resolver whose GetDependencies returns a shared one-element static array holding the
 * name font.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockClassThemeStylefontResolver : TextBlockClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

		static string[] m_dependencies = new string[] { "font" };
	}
}
