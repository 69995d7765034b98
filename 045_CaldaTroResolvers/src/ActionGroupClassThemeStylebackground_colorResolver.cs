/*
 * Resolver for a background colour property whose only addition is GetDependencies, which returns
 * null, so it lists no other property.
 */
using CaldaTro.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for ActionGroupClassThemeStylebackground_colorResolver.
	/// </summary>
	internal sealed class ActionGroupClassThemeStylebackground_colorResolver : ActionGroupClassThemeStyleResourceResolverBase
	{
		#region IValidResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
