/*
 * Makes the description depend on ThemeStyleName through a shared static one-element array; no
 * other resolver interface is implemented.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStyleThemeStyleDescriptionResolver : ButtonClassThemeStyleResourceResolverBase
	{
		private static string[] m_dependencies = new string[] { "ThemeStyleName" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
