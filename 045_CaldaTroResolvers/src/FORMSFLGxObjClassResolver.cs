/*
 * Gives the GxObjClass property a fixed default of -1 and hides it for every bag. No dependencies
 * are declared, since neither answer reads the bag.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFLGxObjClassResolver : FORMSFLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = -1;
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion
		#region IResolver Members
		public string[] GetDependencies() { return null; }
		#endregion
	}
}
