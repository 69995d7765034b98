/*
 * Resolves the margin theme style property and declares it dependent on the four per-side margin
 * properties: top, left, bottom and right.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	[DefaultResolverImplementation]
    internal sealed class MessagesClassThemeStylemarginResolver : 
		MessagesClassThemeStyleResourceResolverBase
	{
		private static string[] m_dependencies = new string[]
		{
			"margin_top",
			"margin_left",
			"margin_bottom",
			"margin_right"
		};

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
