/*
 * A theme name is valid unless it compares equal to null through Compare or to an empty string
 * through TypedCompare. The resolver has no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers 
{ 
	internal sealed class ThemeNameResolver : ThemeResourceResolverBase, IValidResolver
	{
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
			return null;
		}
	}
}
