/*
 * Validates the name property by rejecting a value that compares equal to null or to the empty
 * string, and declares ThemeStyleCanRename as its only dependency.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStyleThemeStyleNameResolver : ErrorViewerClassThemeStyleResourceResolverBase, IValidResolver
   	{
      	public bool IsValid(IPropertyBag propertyBag, object value)
      	{
	            // Both checks must pass; a match in either one makes the value invalid.
	            if (Compare(propertyBag, value, null) == 0)
	                return false;

	            // Uses the typed comparison against "" after the plain null check.
	            if (TypedCompare(propertyBag, value, "") == 0)
	                return false;

	            return true;
      	}
		private static string[] m_dependencies = new string[] { "ThemeStyleCanRename" };
		public string[] GetDependencies()  { return m_dependencies;}
   	}
}
