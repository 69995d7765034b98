/*
 * Declares that padding depends on itself and the four per-side padding properties; no default or
 * list is supplied.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SectionClassThemeStylepaddingResolver : SectionClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		static string[] m_dependencies = new string[]{"padding", "padding_top", "padding_left", "padding_right", "padding_bottom"};
	}
}
