/*
 * Extends the grid theme style resolver base; GetDependencies returns null.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStyleword_spacingResolver : GridClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
