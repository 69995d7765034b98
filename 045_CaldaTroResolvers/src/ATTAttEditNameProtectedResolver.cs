/*
 * Makes its property both read-only and hidden whatever the bag holds, so no other property can
 * change either answer and the dependencies are null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTAttEditNameProtectedResolver : ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true; 
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false ;
		}

		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
