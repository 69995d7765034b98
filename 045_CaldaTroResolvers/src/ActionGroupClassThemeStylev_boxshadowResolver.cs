/*
 * Resolver for the v_boxshadow property; GetDependencies returns null, so no dependencies are
 * declared, and the rest is inherited.
 */
using CaldaTro.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for ActionGroupClassThemeStylev_boxshadowResolver.
	/// </summary>
	internal sealed class ActionGroupClassThemeStylev_boxshadowResolver : ActionGroupClassThemeStyleResourceResolverBase
	{
		#region IValidResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
