/*
 * Validates the SDTLEVEL Name: a value equal to null or to the empty string is rejected and
 * anything else is accepted. Returning null declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTLEVELNameResolver : SDTLEVELResourceResolverBase, IValidResolver
	{
		#region Implementation of IValidResolver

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

		#endregion Implementation of IValidResolver
	}
}
