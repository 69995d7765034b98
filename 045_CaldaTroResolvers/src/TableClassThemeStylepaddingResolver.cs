/*
 * Inherits from TableClassThemeStyleResourceResolverBase and reports five dependency names through
 * GetDependencies: the name padding plus the four per-side padding names.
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
    internal sealed class TableClassThemeStylepaddingResolver : TableClassThemeStyleResourceResolverBase
    {			     
		/// <summary>
		/// Static, so every call returns this same array object, with the sides in top, left,
		/// right, bottom order.
		/// </summary>
		private static string[] m_dependencies = new string[]{"padding", "padding_top", "padding_left", "padding_right", "padding_bottom"};		

        public string[] GetDependencies()
        {
			return m_dependencies;
        }
    }
}
