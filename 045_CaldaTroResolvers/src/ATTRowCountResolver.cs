/*
 * Keeps its property hidden in every case; IsVisible ignores the bag, so GetDependencies returns
 * null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTRowCountResolver : ATTResourceResolverBase, IVisibleResolver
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
