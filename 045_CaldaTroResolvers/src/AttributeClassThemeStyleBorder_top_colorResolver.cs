/*
 * Theme style resolver that adds only a dependency query returning null to its base class.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStyleborder_top_colorResolver : AttributeClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
