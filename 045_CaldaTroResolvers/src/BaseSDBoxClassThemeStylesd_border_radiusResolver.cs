/*
 * Basic resolver for sd_border_radius that declares no dependencies.
 */
namespace CaldaTro.Resolvers
{
	sealed class BaseSDBoxClassThemeStylesd_border_radiusResolver : BaseSDBoxClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
