/*
 * Resolver that adds only GetDependencies, returning null, so no other property is listed.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ActionGroupClassThemeStylebackground_imageResolver : ActionGroupClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
