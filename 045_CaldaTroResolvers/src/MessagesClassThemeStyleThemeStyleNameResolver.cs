/*
 * Validates the ThemeStyleName property and declares that it depends on ThemeStyleCanRename.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	[DefaultResolverImplementation]
    internal sealed class MessagesClassThemeStyleThemeStyleNameResolver : MessagesClassThemeStyleResourceResolverBase, IValidResolver
	{
        private static string[] m_dependencies = new string[]
		{
			"ThemeStyleCanRename",
		};

		#region IValidResolver Members

		/// <summary>
		/// Relies on the base class's Compare and TypedCompare: a result of 0 against null, checked
		/// first, or against the empty string makes the value invalid; only when both comparisons
		/// give a nonzero result is it valid.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// El nombre no debe ser null, (!= "")
			if (this.Compare(propertyBag, value, null) == 0)
				return false;

			if (this.TypedCompare(propertyBag, value, "") == 0)
				return false;

			return true;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
