/*
 * Supplies a numeric property that defaults to 10. It is shown only for JDBC, while PoolRWEnabled
 * is not false and UnlimitedRWPool is not true. IsValid rejects 0 only while UnlimitedRWPool is
 * false.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERPOOLSIZE_RWResolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
    {
		private static string[] m_dependencies = new string[3]{"ACCESS_TECHNO", "PoolRWEnabled", "UnlimitedRWPool"};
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
			// For example, 0 with UnlimitedRWPool false returns false. 0 with UnlimitedRWPool true
			// returns true, and in that state IsVisible hides the field. Non-zero values are not
			// range-checked here.
			if (TypedCompare(propertyBag, value, 0) == 0)
			{
				if (TypedCompare(propertyBag, "UnlimitedRWPool", false) == 0)
					return false;
			}
			return true;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
        #endregion
    }
}
