/*
 * Resolver whose GetDependencies names padding and the four padding_ side properties.
 */
using Jalnora.Common.Exceptions;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.Responsive;

namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStylepaddingResolver : GridClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Unlike the margin resolver's list, this one includes the bare "padding" name as its
		/// first entry.
		/// </summary>
		private static string[] m_dependencies = {"padding", "padding_top", "padding_left", "padding_right", "padding_bottom"};
		public string[] GetDependencies ()
		{
			return m_dependencies;
		}
	}
}
