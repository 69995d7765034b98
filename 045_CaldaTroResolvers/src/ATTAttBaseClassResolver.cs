/*
 * Hides its property unconditionally; IsVisible ignores the bag, so GetDependencies has nothing to
 * list and returns null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTAttBaseClassResolver : ATTResourceResolverBase, IVisibleResolver
	{
		#region IBasePropertiesServices Members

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
