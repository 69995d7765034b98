/*
 * Extends the grid theme style resolver base; GetDependencies returns null.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStylelines_font_sizeResolver : GridClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
