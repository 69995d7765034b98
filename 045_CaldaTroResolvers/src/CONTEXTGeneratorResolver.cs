/*
 * Supplies the Generator context property's default, the string "-1", which matches the loader's
 * DefaultValue for Generator; it reports no dependencies.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class CONTEXTGeneratorResolver : CONTEXTResourceResolverBase,
		IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "-1";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}				
	}
}
