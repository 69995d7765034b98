/*
 * Basic resolver for sd_margin_left that declares no dependencies.
 */
namespace CaldaTro.Resolvers
{
	sealed class BaseSDBoxClassThemeStylesd_margin_leftResolver : BaseSDBoxClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
