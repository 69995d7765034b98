/*
 * Basic resolver for sd_border_color that declares no dependencies.
 */
namespace CaldaTro.Resolvers
{
	sealed class BaseSDBoxClassThemeStylesd_border_colorResolver : BaseSDBoxClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
