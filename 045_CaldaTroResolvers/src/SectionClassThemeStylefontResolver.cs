/*
 * Theme style resolver that declares one dependency, on the property named font, through a shared
 * static array.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class SectionClassThemeStylefontResolver : SectionClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return SectionClassThemeStylefontResolver.m_dependencies;
		}

		private static string[] m_dependencies = new string[]
		{
			"font"
		};
	}
}
