/*
 * Validates ThemeStyleName by rejecting null and the empty string. It declares ThemeStyleCanRename
 * as its dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	sealed class BaseCSSClassThemeStyleThemeStyleNameResolver : BaseCSSClassThemeStyleResourceResolverBase, IValidResolver
	{
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Both checks use ResolverBase comparisons; a zero result means equal, so either match
			// makes the value invalid.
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

		private static string[] m_dependencies = new string[] { "ThemeStyleCanRename" };
	}
}
