/*
 * Gives an integer setting a default of 10. It is shown only under JDBC with PoolRWEnabled not
 * false and UnlimitedRWPool not true. IsValid refuses 0 when UnlimitedRWPool is false, so a
 * bounded pool needs a nonzero size.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_AS400NATIVEPOOLSIZE_RWResolver: DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 10;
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
			if (TypedCompare(propertyBag, "UnlimitedRWPool", true) == 0)
				return false;

			return true; 
		}
		#endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// For example, 0 with UnlimitedRWPool false is refused. 0 with UnlimitedRWPool true
			// passes, and so does any nonzero value.
			if ((TypedCompare(propertyBag, value, 0) == 0) && (TypedCompare(propertyBag, "UnlimitedRWPool", false) == 0))
                return false;
            return true;
        }
		#endregion

		private static string[] m_dependencies =
		  new string[] { "ACCESS_TECHNO", "PoolRWEnabled", "UnlimitedRWPool" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
