/*
 * Validates a theme style name and declares ThemeStyleCanRename as its one dependency.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GridSDClassThemeStyleThemeStyleNameResolver : GridSDClassThemeStyleResourceResolverBase, IValidResolver
	{
        static string[] m_dependencies = new string[]{"ThemeStyleCanRename"};
        /// <summary>
        /// First rejects a value that compares equal to null, then one that compares equal to the
        /// empty string; any other value, such as "Row1", is valid.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (Compare(propertyBag, value, null) == 0)
            {
                return false;
            }
            if (TypedCompare(propertyBag, value, "") == 0)
            {
                return false;
            }
            return true;
        }
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
