/*
 * Extends the grid theme style resolver base; GetDependencies returns one static array holding
 * "lines_font", shared by all instances.
 */
namespace CaldaTro.Resolvers
{
    internal sealed class GridClassThemeStylelines_fontResolver : GridClassThemeStyleResourceResolverBase
    {
        private static string[] m_dependencies = new string[] { "lines_font" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
