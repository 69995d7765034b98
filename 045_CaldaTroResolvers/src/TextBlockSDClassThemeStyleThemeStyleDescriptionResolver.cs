/*
 * Basic resolver for the theme style description. It declares ThemeStyleName as its only
 * dependency through a static array returned on each call.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStyleThemeStyleDescriptionResolver : TextBlockSDClassThemeStyleResourceResolverBase
	{
		private static string[] m_dependencies = new string[]
		{
			"ThemeStyleName"
		};

		public string[] GetDependencies()
		{
			return TextBlockSDClassThemeStyleThemeStyleDescriptionResolver.m_dependencies;
		}
	}
}
