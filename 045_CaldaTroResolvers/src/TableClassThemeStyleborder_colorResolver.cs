/*
 * Inherits from TableClassThemeStyleResourceResolverBase and reports five dependency names:
 * border_color and the four per-side color names for top, right, bottom and left.
 */
using CaldaTro.Common;
using static CaldaTro.Common.Properties;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resources;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Webcontext;

namespace CaldaTro.Resolvers
{
    internal sealed class TableClassThemeStyleborder_colorResolver : TableClassThemeStyleResourceResolverBase
    {			     
		/// <summary>
		/// Static, so every call and every instance gets this same array object.
		/// </summary>
		private static string[] m_dependencies = new string[]{"border_color", "border_top_color", "border_right_color", "border_bottom_color", "border_left_color"};		

        public string[] GetDependencies()
        {
			return m_dependencies;
        }
    }
}
