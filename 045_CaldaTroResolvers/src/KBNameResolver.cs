/*
 * Validation resolver that rejects a KB name comparing equal to null or to the empty string.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class KBNameResolver : KBResourceResolverBase, IValidResolver, IResolver
	{

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The null comparison runs before the typed string comparison.
			if (Compare(propertyBag, value, null) == 0)
				return false;
			if (TypedCompare<string>(propertyBag, value, "") == 0)
				return false;
			return true;
		}
		#endregion
		public string[] GetDependencies()
		{
			return null;
		}

	}
}
