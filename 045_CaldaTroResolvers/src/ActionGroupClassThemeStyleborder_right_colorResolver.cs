/*
 * Resolver for the right border colour, with no dependencies: GetDependencies returns null and all
 * other behaviour is inherited from the base.
 */
using CaldaTro.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for ActionGroupClassThemeStyleborder_right_colorResolver.
	/// </summary>
	internal sealed class ActionGroupClassThemeStyleborder_right_colorResolver : ActionGroupClassThemeStyleResourceResolverBase
	{
		#region IValidResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
