/*
 * Declares a sealed theme-style resolver whose only added member, GetDependencies, returns null.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class ActionGroupClassThemeStyletext_shadowResolver : ActionGroupClassThemeStyleResourceResolverBase
	{
		#region IResolver implementation

		public string[] GetDependencies()
		{
				return (null);
		}

		#endregion
	}
}
