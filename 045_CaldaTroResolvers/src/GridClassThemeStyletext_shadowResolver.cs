/*
 * Extends the grid theme style resolver base; GetDependencies returns null.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStyletext_shadowResolver : GridClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
