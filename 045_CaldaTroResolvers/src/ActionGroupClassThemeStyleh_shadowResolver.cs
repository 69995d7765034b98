/*
 * Declares a sealed theme-style resolver whose single added member returns null dependencies.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class ActionGroupClassThemeStyleh_shadowResolver : ActionGroupClassThemeStyleResourceResolverBase
	{
		#region IResolver implementation

		public string[] GetDependencies()
		{
				return (null);
		}

		#endregion
	}
}
