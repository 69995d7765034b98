/*
 * Style resolver for border_top_color; it returns null, meaning no dependencies.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStyleborder_top_colorResolver : ErrorViewerClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
