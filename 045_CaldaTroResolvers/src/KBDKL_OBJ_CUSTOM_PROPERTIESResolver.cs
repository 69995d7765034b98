/*
 * Resolver for DKL_OBJ_CUSTOM_PROPERTIES that hides the property for every property bag, defaults
 * it to an empty string and declares no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class KBDKL_OBJ_CUSTOM_PROPERTIESResolver : KBResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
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
