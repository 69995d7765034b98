/*
 * Resolves DKL_PERMISSION_BASE_ID as a property that is never visible, with the integer 2001 as
 * its default and no dependencies.
 */
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Implementación para la propiedad DKL_PERMISSION_BASE_ID.
	/// </summary>
	internal sealed class WBPDKL_PERMISSION_BASE_IDResolver : WBPResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is boxed as an int, not a string.
			value = 2001;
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
