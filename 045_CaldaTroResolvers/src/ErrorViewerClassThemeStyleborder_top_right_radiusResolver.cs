/*
 * Style resolver for border_top_right_radius; it reports no dependencies by returning null.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStyleborder_top_right_radiusResolver : ErrorViewerClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
