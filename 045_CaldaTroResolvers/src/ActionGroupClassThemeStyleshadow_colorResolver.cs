/*
 * Declares a sealed theme-style resolver that only adds GetDependencies, returning null.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class ActionGroupClassThemeStyleshadow_colorResolver : ActionGroupClassThemeStyleResourceResolverBase
	{
		#region IResolver implementation

		public string[] GetDependencies()
		{
				return (null);
		}

		#endregion
	}
}
