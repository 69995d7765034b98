/*
 * Makes IsAbstractLayoutControl on HTMLCONTHOLDER hidden and read-only, with a default that is
 * always false. Every answer is a constant, so the property bag is never read and no dependencies
 * are declared.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLCONTHOLDERIsAbstractLayoutControlResolver : HTMLCONTHOLDERResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value=false;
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
