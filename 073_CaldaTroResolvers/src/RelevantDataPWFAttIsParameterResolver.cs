/*
 * Resolver for the is-parameter flag that defaults it to true, in step with the definition loader;
 * the access property's visibility depends on this flag.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class RelevantDataPWFAttIsParameterResolver : RelevantDataResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
