/*
 * Implements no resolver interface of its own; it only reports a dependency on ThemeStyleName from
 * one static array shared by every instance.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupSeparatorSDClassThemeStyleThemeStyleDescriptionResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase
	{
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ThemeStyleName" };
	}
}
