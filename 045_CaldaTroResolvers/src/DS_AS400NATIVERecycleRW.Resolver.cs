/*
 * Defaults a boolean setting to true and shows it only under JDBC with PoolRWEnabled not false.
 * Its value in turn gates the visibility of the RecycleRWMin and RecycleRWType settings.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_AS400NATIVERecycleRWResolver: DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IVisibleResolver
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
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			if (TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
				return false;

			return true; 
		}
		#endregion
		private static string[] m_dependencies =
		  new string[] { "ACCESS_TECHNO", "PoolRWEnabled" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
