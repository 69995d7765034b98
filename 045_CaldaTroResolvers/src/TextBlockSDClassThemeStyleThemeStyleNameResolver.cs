/*
 * Validates the theme style name by rejecting any value that the base comparisons find equal to
 * null or to the empty string. It depends on ThemeStyleCanRename.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStyleThemeStyleNameResolver : TextBlockSDClassThemeStyleResourceResolverBase, IValidResolver
	{
		private static string[] m_dependencies = new string[]
		{
			"ThemeStyleCanRename"
		};

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Null is tested first, before the typed empty-string comparison.
			if (base.Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			return base.TypedCompare(propertyBag, value, "") != 0;
		}

		public string[] GetDependencies()
		{
			return TextBlockSDClassThemeStyleThemeStyleNameResolver.m_dependencies;
		}
	}
}
