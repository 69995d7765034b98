/*
 * Resolves the border_top_left_radius theme style property; GetDependencies returns null rather
 * than a dependency list.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	[DefaultResolverImplementation]
    internal sealed class MessagesClassThemeStyleborder_top_left_radiusResolver : 
		MessagesClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
