/*
 * Defaults the property to the integer 40, boxed as object, and reports no dependencies on other
 * properties.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVAYEAR_LIMITResolver : JAVAResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 40;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
