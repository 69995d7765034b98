/*
 * Supplies a boolean task property that defaults to false. The property is never shown, and
 * GetDependencies returns null since IsVisible reads no other property.
 */
using Jalnora.Common.Locators;
using CaldaTro.Common;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskROUTE_ACTIVITYResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag,out object value)
		{
			// The default is a boxed false, set regardless of the bag.
			value = false;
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

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
