/*
 * Defaults its property to true under every condition; it reads no other property, so it returns
 * null dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELPRESERVE_TABLE_CASINGResolver : MODELResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
