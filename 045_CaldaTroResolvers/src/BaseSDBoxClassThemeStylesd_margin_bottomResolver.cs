/*
 * Basic resolver for sd_margin_bottom that declares no dependencies.
 */
namespace CaldaTro.Resolvers
{
	sealed class BaseSDBoxClassThemeStylesd_margin_bottomResolver : BaseSDBoxClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
