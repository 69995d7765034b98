/*
 * Resolver for a margin shorthand property whose only addition to the base class is a fixed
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
	internal sealed class FreeStyleGridClassThemeStylemarginResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		#region IResolver

		/// <summary>
		/// Four side names in the order top, left, bottom, right; unlike the padding list, the
		/// property's own name is absent.
		/// </summary>
		private static string[] m_dependencies = new string[] { "margin_top", "margin_left", "margin_bottom", "margin_right" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
