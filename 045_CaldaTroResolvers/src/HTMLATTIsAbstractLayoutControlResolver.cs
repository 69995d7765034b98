/*
 * Fixes IsAbstractLayoutControl with a default of false; IsReadOnly returns true and IsVisible
 * returns false in every case, whatever the bag holds, and it reports no dependencies.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTIsAbstractLayoutControlResolver : HTMLATTResourceResolverBase,
		IDefaultResolver,
		IReadOnlyResolver,
		IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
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
