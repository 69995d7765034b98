/*
 * Resolver for the length property that supplies a fixed default of 4, matching the DefaultValue
 * in the definition loader, and declares no dependencies.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RelevantDataLengthResolver : RelevantDataResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 4;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
