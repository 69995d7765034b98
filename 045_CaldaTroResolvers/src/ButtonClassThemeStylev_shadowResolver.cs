/*
 * Adds nothing to the base resolver beyond a dependency list that is null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStylev_shadowResolver : ButtonClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
