/*
 * Resolver for the top-left border radius, adding only a GetDependencies method that returns null,
 * so no dependencies are declared.
 */
using CaldaTro.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for ActionGroupClassThemeStyleborder_top_left_radiusResolver.
	/// </summary>
	internal sealed class ActionGroupClassThemeStyleborder_top_left_radiusResolver : ActionGroupClassThemeStyleResourceResolverBase
	{
		#region IValidResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
