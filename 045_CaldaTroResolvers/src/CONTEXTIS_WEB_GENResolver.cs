/*
 * Resolves the IS_WEB_GEN context property. Its default is the boolean true, as in the definition
 * loader, it is hidden in every case, and it reports no dependencies.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class CONTEXTIS_WEB_GENResolver : CONTEXTResourceResolverBase,
		IDefaultResolver,
		IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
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
