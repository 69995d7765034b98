/*
 * Resolver for the signed flag that defaults it to false, matching the definition loader, and
 * keeps it hidden because IsVisible returns false for any bag; it declares no dependencies.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RelevantDataSignedResolver : RelevantDataResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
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

		#region IDependencyResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
