/*
 * Declares a single dependency, "lines_font", through a static array that all instances share and
 * that GetDependencies returns unchanged on every call.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class GridColumnClassThemeStylelines_fontResolver : GridColumnClassThemeStyleResourceResolverBase
    {
        private static string[] m_dependencies = new string[] { "lines_font" };
        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
