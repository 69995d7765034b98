/*
 * Hidden property whose default is the boxed integer 0; both answers are constants, which is why
 * GetDependencies returns null rather than a list.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTAttModelIdResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IBasePropertiesServices Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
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
