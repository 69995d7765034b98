/*
 * Validation resolver that rejects a null or empty value and accepts anything else; it depends on
 * ThemeStyleCanRename.
 */
using CaldaTro.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for ActionGroupClassThemeStyleThemeStyleNameResolver.
	/// </summary>
	internal sealed class ActionGroupClassThemeStyleThemeStyleNameResolver : ActionGroupClassThemeStyleResourceResolverBase, IValidResolver
	{
		static string[] m_dependencies = new string[]{ "ThemeStyleCanRename" };

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Compare and TypedCompare are base-class helpers; a result of 0 is taken as a match,
			// first against null and then against the empty string.
			if (this.Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			if (this.TypedCompare(propertyBag, value, "") == 0)
			{
				return false;
			}
			
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
