/*
 * Adds nothing to the base but a GetDependencies method that returns null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ActionGroupClassThemeStylebackground_positionResolver : ActionGroupClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
