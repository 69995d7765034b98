/*
 * Defaults the resolved count to 1 and always hides it.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLMaxColsResolver : HTMLSFLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// MaxRows is hidden only when MaxCols is 0, so this default of 1 leaves MaxRows
			// visible.
			value = 1;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Returns false for every bag, so the property is never shown.
			return false;
		}
        public string[] GetDependencies()
        { // no dependencies
            return null;
        }

	}
}
