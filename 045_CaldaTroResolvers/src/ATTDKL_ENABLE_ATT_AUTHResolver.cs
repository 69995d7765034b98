/*
 * Hidden boolean property that defaults to false. Both results are constants that do not depend on
 * the bag, so GetDependencies returns null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTDKL_ENABLE_ATT_AUTHResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IBasePropertiesServices Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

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
