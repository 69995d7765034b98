/*
 * Resolves the boxshadow_color theme style property; GetDependencies returns null rather than any
 * dependency list.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	[DefaultResolverImplementation]
    internal sealed class MessagesClassThemeStyleboxshadow_colorResolver : 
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
