/*
 * Theme style resolver with no listed dependencies: GetDependencies returns null, and everything
 * else is inherited.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStyleletter_spacingResolver : AttributeClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
