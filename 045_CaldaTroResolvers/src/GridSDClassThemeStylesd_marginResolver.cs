/*
 * Declares the four margin side properties, top, left, bottom and right, as dependencies through
 * one static array.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GridSDClassThemeStylesd_marginResolver : GridSDClassThemeStyleResourceResolverBase
	{
        static string[] m_dependencies = new string[]{"sd_margin_top", "sd_margin_left", "sd_margin_bottom", "sd_margin_right"};
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
