/*
 * Validates the SINGLEIMAGE Name the same way as the SDTLEVEL one: values equal to null or the
 * empty string fail and all others pass. It declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SINGLEIMAGENameResolver : SINGLEIMAGEResourceResolverBase, IValidResolver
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
