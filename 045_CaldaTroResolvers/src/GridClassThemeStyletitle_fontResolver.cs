/*
 * Extends the grid theme style resolver base; GetDependencies returns one static array holding
 * "title_font", shared by all instances.
 */
namespace CaldaTro.Resolvers
{
    internal sealed class GridClassThemeStyletitle_fontResolver : GridClassThemeStyleResourceResolverBase
    {
        private static string[] m_dependencies = new string[] { "title_font" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
