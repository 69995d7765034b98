/*
 * Declares a sealed resolver on the shared base whose GetDependencies returns null.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class HyperlinkClassThemeStylefont_sizeResolver : HyperlinkClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
