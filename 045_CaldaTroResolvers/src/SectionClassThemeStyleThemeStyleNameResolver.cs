/*
 * Validates a theme style name by rejecting a value that compares equal to null, or equal to the
 * empty string by typed comparison; its dependency list names ThemeStyleCanRename.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SectionClassThemeStyleThemeStyleNameResolver : SectionClassThemeStyleResourceResolverBase, IValidResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (Compare(propertyBag, value, null) == 0)
				return false;
			if (TypedCompare(propertyBag, value, "") == 0)
				return false;
		
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		static string[] m_dependencies = new string[] { "ThemeStyleCanRename" };

		#endregion
	}
}
