/*
 * Adds nothing to the base resolver beyond a dependency list that is null.
 */
using CaldaTro.Common;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStylemin_heightResolver : ButtonClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
