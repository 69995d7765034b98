/*
 * Declares a sealed theme-style resolver that adds only GetDependencies, which returns null.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class ActionGroupClassThemeStylev_shadowResolver : ActionGroupClassThemeStyleResourceResolverBase
	{
		#region IResolver implementation

		public string[] GetDependencies()
		{
				return (null);
		}

		#endregion
	}
}
