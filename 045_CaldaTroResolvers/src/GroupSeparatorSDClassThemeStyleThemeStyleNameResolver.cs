/*
 * Validates a style name: IsValid rejects a value that Compare reports equal to null or
 * TypedCompare reports equal to the empty string, accepts anything else, and declares a dependency
 * on ThemeStyleCanRename.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupSeparatorSDClassThemeStyleThemeStyleNameResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IValidResolver
	{
		public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			if(this.Compare(propertyBag, value, null) == 0)
				return false;
			if(this.TypedCompare(propertyBag, value, "") == 0)
				return false;
			return true;
		}
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ThemeStyleCanRename" };
	}
}
