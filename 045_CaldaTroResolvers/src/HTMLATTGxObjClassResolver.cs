/*
 * Keeps GxObjClass hidden with a boxed int -1 as its default, unlike the string "-1" used by the
 * context defaults; it reports no dependencies.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTGxObjClassResolver : HTMLATTResourceResolverBase,
		IDefaultResolver,
		IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = -1;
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
