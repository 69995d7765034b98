/*
 * Rejects a theme style name that the base Compare matches against null or TypedCompare matches
 * against an empty string, and depends on ThemeStyleCanRename.
 */
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class  AttributeSDClassThemeStyleThemeStyleNameResolver : AttributeSDClassThemeStyleResourceResolverBase, IValidResolver
	{
		static string[] m_dependencies = new string[] {"ThemeStyleCanRename"};
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (Compare(propertyBag, value, null) == 0) {
				return false;
			}
			if (TypedCompare(propertyBag, value, "") == 0) {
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
