/*
 * Resolver for the decimals property that supplies a default of zero and hides the property,
 * because IsVisible returns false for any bag; it declares no dependencies.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RelevantDataDecimalsResolver : RelevantDataResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Keep this in step with the DefaultValue of 0 that the relevant-data definition
			// loader sets for decimals.
			value = 0;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IDependencyResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
