/*
 * Validates ThemeStyleName through the base comparisons. A value is rejected when Compare against
 * null returns 0 or when TypedCompare against an empty string returns 0. ThemeStyleCanRename is
 * listed as its dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupSDClassThemeStyleThemeStyleNameResolver : GroupSDClassThemeStyleResourceResolverBase, IValidResolver
	{
		static string[] m_dependencies = new string[] { "ThemeStyleCanRename" };

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (Compare(propertyBag, value, null) == 0)
				return false;
			if (TypedCompare(propertyBag, value, "") == 0)
				return false;
			return true;
		}

		#region IResolver members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
