/*
 * Resolver for the bottom border property; its one member, GetDependencies, returns null, so it
 * declares no dependencies on other properties.
 */
using CaldaTro.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for ActionGroupClassThemeStyleBorder_bottomResolver.
	/// </summary>
	internal sealed class ActionGroupClassThemeStyleborder_bottomResolver : ActionGroupClassThemeStyleResourceResolverBase
	{
		#region IValidResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
