/*
 * Resolver for the box shadow property; GetDependencies returns null, so it declares no
 * dependencies, and nothing else is added.
 */
using CaldaTro.Resolvers;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for ActionGroupClassThemeStylebox_shadowResolver.
	/// </summary>
	internal sealed class ActionGroupClassThemeStylebox_shadowResolver : ActionGroupClassThemeStyleResourceResolverBase
	{
		#region IValidResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
