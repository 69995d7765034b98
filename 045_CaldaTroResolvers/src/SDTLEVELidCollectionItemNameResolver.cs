/*
 * Shows the SDTLEVEL collection item name only while AttCollection does not compare equal to
 * false. AttCollection, which the visibility check reads, is listed as its one dependency.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTLEVELidCollectionItemNameResolver : SDTLEVELResourceResolverBase,
																 IVisibleResolver
	{
		#region Implementation of IVisibleResolver

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttCollection", false) == 0)
				return false;
			return true;
		}

		#endregion Implementation of IVisibleResolver

		#region Implementation of IDependenciesResolver

		private static string[] m_dependencies = new string[] { "AttCollection" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion Implementation of IDependenciesResolver
	}
}
