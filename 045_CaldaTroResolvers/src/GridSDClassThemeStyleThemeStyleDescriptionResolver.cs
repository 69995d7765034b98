/*
 * Declares one dependency, ThemeStyleName, through a static array that all instances share and
 * that is returned on each call.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GridSDClassThemeStyleThemeStyleDescriptionResolver : GridSDClassThemeStyleResourceResolverBase
	{
        static string[] m_dependencies = new string[]{"ThemeStyleName"};
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
