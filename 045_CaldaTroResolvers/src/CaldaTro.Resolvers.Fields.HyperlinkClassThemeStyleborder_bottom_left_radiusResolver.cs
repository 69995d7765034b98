/*
 * Declares a sealed resolver on the shared base whose GetDependencies returns null.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class HyperlinkClassThemeStyleborder_bottom_left_radiusResolver : HyperlinkClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
