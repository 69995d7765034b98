/*
 * Declares that the theme style description depends on ThemeStyleName and adds no default, list or
 * validation.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SectionClassThemeStyleThemeStyleDescriptionResolver : SectionClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		static string[] m_dependencies = new string[] { "ThemeStyleName" };
	}
}
