/*
 * Declares a sealed resolver on the shared base whose GetDependencies returns null.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class HyperlinkClassThemeStylecolorResolver : HyperlinkClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
