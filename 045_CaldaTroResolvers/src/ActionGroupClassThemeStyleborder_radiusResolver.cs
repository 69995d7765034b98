/*
 * Resolver for border radius that declares no dependencies, since GetDependencies returns null,
 * and adds nothing else.
 */
using CaldaTro.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{

	internal sealed class ActionGroupClassThemeStyleborder_radiusResolver : ActionGroupClassThemeStyleResourceResolverBase
	{
		#region IValidResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
