/*
 * Inherits from TableClassThemeStyleResourceResolverBase and reports four dependency names,
 * margin_top, margin_left, margin_bottom and margin_right, through GetDependencies.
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
    internal sealed class TableClassThemeStylemarginResolver : TableClassThemeStyleResourceResolverBase
    {			     
		/// <summary>
		/// Static, so every call returns this same array, in this top, left, bottom, right order.
		/// </summary>
		private static string[] m_dependencies = new string[]{"margin_top", "margin_left", "margin_bottom", "margin_right"};		

        public string[] GetDependencies()
        {
			return m_dependencies;
        }
    }
}
