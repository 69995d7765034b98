/*
 * Hidden property that defaults to the empty string. Both answers are constants, so
 * GetDependencies returns null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTVALLEVAN_METADATAResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IBasePropertiesServices Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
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
