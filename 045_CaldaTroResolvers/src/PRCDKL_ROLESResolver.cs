/*
 * Keeps a property hidden in every case and defaults it to an empty string. Neither method reads
 * the bag, so no dependency list is returned.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Implementación para la propiedad DKL_ROLES.
	/// </summary>
	internal sealed class PRCDKL_ROLESResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "";
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
			return false;
        }

		public string[] GetDependencies()
		{
			return null;
		}
    }
}
