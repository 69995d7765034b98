/*
 * Resolver whose GetDependencies names five properties, border_color and the four per-side color
 * properties.
 */
using Jalnora.Common.Exceptions;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.Responsive;

namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStyleborder_colorResolver : GridClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Static, so every call returns the same array instance; callers that modify it change it
		/// for all.
		/// </summary>
		private static string[] m_dependencies = {"border_color", "border_top_color", "border_right_color", "border_bottom_color", "border_left_color"};
		public string[] GetDependencies ()
		{
			return m_dependencies;
		}
	}
}
