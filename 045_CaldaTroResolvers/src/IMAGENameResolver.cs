/*
 * Validation resolver for the IMAGE Name property that rejects a missing or empty name.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Description;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class IMAGENameResolver : IMAGEResourceResolverBase, IValidResolver, IResolver
	{

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Checked in order: a value comparing equal to null fails first, then one comparing
			// equal to the empty string, so both null and "" give false and other values give
			// true.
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
