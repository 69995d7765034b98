/*
 * Resolver for a padding shorthand property whose only addition to the base class is a fixed
 * dependency list.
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
	internal sealed class FreeStyleGridClassThemeStylepaddingResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		#region IResolver

		/// <summary>
		/// Five names: the property's own name first, then the sides in the order top, left, right,
		/// bottom.
		/// </summary>
		private static string[] m_dependencies = new string[] { "padding", "padding_top", "padding_left", "padding_right", "padding_bottom" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
