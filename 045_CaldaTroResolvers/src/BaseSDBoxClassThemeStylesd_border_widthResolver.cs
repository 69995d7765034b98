/*
 * Basic resolver for sd_border_width that declares no dependencies.
 */
namespace CaldaTro.Resolvers
{
	sealed class BaseSDBoxClassThemeStylesd_border_widthResolver : BaseSDBoxClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
