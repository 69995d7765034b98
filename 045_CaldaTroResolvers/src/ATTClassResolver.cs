/*
 * Hidden property whose default is the boxed integer 2; neither method looks at the bag, so no
 * dependencies are declared and null is returned.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTClassResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IBasePropertiesServices Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 2;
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
