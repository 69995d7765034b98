/*
 * Resolver for DKL_USE_TRN_REORG that hides the property for every property bag and defaults it to
 * the boolean true, not a string, with no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class KBDKL_USE_TRN_REORGResolver : KBResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}
		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion
		public string[] GetDependencies()
		{
			return null;
		}

	}
}
