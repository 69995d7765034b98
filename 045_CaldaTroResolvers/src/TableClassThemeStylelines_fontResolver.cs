/*
 * Derives from TableClassThemeStyleResourceResolverBase and adds only GetDependencies, which
 * returns a one-entry list naming lines_font.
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
    internal sealed class TableClassThemeStylelines_fontResolver : TableClassThemeStyleResourceResolverBase
    {			     
		/// <summary>
		/// Static, so every call and every instance gets this same array object.
		/// </summary>
		private static string[] m_dependencies = new string[]{"lines_font"};		

        public string[] GetDependencies()
        {
			return m_dependencies;
        }
    }
}
