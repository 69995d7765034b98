/*
 * Resolves the border_bottom_color theme style property; GetDependencies returns null rather than
 * a dependency list.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	[DefaultResolverImplementation]
    internal sealed class MessagesClassThemeStyleborder_bottom_colorResolver : 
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
