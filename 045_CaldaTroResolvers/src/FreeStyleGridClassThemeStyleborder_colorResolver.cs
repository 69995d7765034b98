/*
 * Resolver for a border color property whose only addition to the base class is a fixed dependency
 * list.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Parts.WinForms;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Objects;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class FreeStyleGridClassThemeStyleborder_colorResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		#region IResolver

		/// <summary>
		/// Five names: the property's own name first, then one entry per side in the order top,
		/// right, bottom, left.
		/// </summary>
		private static string[] m_dependencies = new string[] { "border_color", "border_top_color", "border_right_color", "border_bottom_color", "border_left_color" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
