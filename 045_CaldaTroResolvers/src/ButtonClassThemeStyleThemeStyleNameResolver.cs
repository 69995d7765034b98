/*
 * Rejects a style name that compares equal to null or, by typed comparison, to an empty string,
 * and accepts anything else. ThemeStyleCanRename is its single dependency.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStyleThemeStyleNameResolver : ButtonClassThemeStyleResourceResolverBase, IValidResolver
	{
		private static string[] m_dependencies = new string[] { "ThemeStyleCanRename" };
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (base.Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "") == 0)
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
