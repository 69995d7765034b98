/*
 * Declares a sealed theme-style resolver that adds just GetDependencies, which always returns
 * null.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class ActionGroupClassThemeStylecustomCssPropertiesResolver : ActionGroupClassThemeStyleResourceResolverBase
	{
		#region IResolver implementation

		public string[] GetDependencies()
		{
				return (null);
		}

		#endregion
	}
}
