/*
 * Extends the grid theme style resolver base; GetDependencies returns null.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStylelines_colorResolver : GridClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
