/*
 * Declares a sealed theme-style resolver whose single added member returns null dependencies.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class ActionGroupClassThemeStyleword_spacingResolver : ActionGroupClassThemeStyleResourceResolverBase
	{
		#region IResolver implementation

		public string[] GetDependencies()
		{
				return (null);
		}

		#endregion
	}
}
