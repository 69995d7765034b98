/*
 * Gives an integer setting a default of 30. It is visible only under JDBC with PoolRWEnabled and
 * RecycleRW both not false.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_AS400NATIVERecycleRWMinResolver: DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 30;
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
			if (TypedCompare(propertyBag, "RecycleRW", false) == 0)
				return false;

			return true; 
		}
		#endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Validation reads UnlimitedRWPool, not RecycleRW. A value of 0 is refused only when
			// UnlimitedRWPool is false, and every nonzero value passes. UnlimitedRWPool is in the
			// dependencies for this check, although visibility does not read it.
			if ((TypedCompare(propertyBag, value, 0) == 0) && (TypedCompare(propertyBag, "UnlimitedRWPool", false) == 0))
                return false;

            return true;
        }

		#endregion

        private static string[] m_dependencies =
		  new string[] { "ACCESS_TECHNO", "PoolRWEnabled", "RecycleRW", "UnlimitedRWPool" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
