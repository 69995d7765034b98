/*
 * Resolver whose GetDefaultValue always yields true and reports success. It hides the property
 * regardless of the bag, returns null for dependencies and inherits resource lookup from
 * DS_SQLCEResourceResolverBase.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLCEMAIN_DSResolver : DS_SQLCEResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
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
			// Depends on nothing
			return null;
		}

		#endregion
	}
}
