/*
 * Resolves the padding theme style property and declares it dependent on padding itself and on the
 * top, left, right and bottom padding properties.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	[DefaultResolverImplementation]
    internal sealed class MessagesClassThemeStylepaddingResolver : 
		MessagesClassThemeStyleResourceResolverBase
	{
		private static string[] m_dependencies = new string[]
		{ "padding",
			"padding_top",
			"padding_left",
			"padding_right",
			"padding_bottom"
		};

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
