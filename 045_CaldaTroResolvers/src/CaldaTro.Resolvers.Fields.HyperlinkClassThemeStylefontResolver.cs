/*
 * Declares a sealed resolver on the shared base whose GetDependencies returns a one-entry array
 * holding "font".
 */
namespace CaldaTro.Resolvers
{
	internal sealed class HyperlinkClassThemeStylefontResolver : HyperlinkClassThemeStyleResourceResolverBase
	{
		private static string[] m_dependencies = new string[]
		{
			"font"
		};
		public string[] GetDependencies()
		{
			return HyperlinkClassThemeStylefontResolver.m_dependencies;
		}
	}
}
