/*
 * Rejects a proposed Name when Compare against null returns 0, then when TypedCompare against an
 * empty string returns 0; anything else is valid.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RPTNameResolver : RPTResourceResolverBase, IValidResolver
	{
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (Compare(propertyBag, value, null) == 0)
				return false;

			if (TypedCompare(propertyBag, value, "") == 0)
				return false;

			return true;
		}

		public string[] GetDependencies() { return null; }
	}
}
