/*
 * Governs RecycleRWMin, an integer with default 30. It is shown only for JDBC access, and only
 * when neither PoolRWEnabled nor RecycleRW compares equal to false. A value of 0 is rejected only
 * when UnlimitedRWPool compares equal to false.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSRecycleRWMinResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 30;
			return true;
		}
		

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
		

		/// <summary>
		/// Example: 0 with UnlimitedRWPool false fails, while 0 with UnlimitedRWPool true, or any
		/// nonzero value, passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, 0) == 0)
			{
				if (TypedCompare(propertyBag, "UnlimitedRWPool", false) == 0)
					return false;
			}
			return true;
		}
		
		private static readonly string[] m_dependencies = new string[] {"ACCESS_TECHNO", "PoolRWEnabled", "RecycleRW", "UnlimitedRWPool"};
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
