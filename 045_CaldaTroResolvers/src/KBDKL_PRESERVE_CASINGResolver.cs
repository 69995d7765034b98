/*
 * Resolver for DKL_PRESERVE_CASING that hides the property for every property bag and defaults it
 * to the boolean true, not a string, with no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class KBDKL_PRESERVE_CASINGResolver : KBResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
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
