/*
 * Declares that margin depends on the four per-side margin properties, listed top, left, bottom,
 * right.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SectionClassThemeStylemarginResolver : SectionClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		static string[] m_dependencies = new string[]{"margin_top", "margin_left", "margin_bottom","margin_right"};
	}
}
