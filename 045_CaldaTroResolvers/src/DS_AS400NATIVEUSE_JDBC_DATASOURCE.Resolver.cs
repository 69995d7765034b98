/*
 * Defaults a boolean flag to false and shows it only when ACCESS_TECHNO is JDBC. The
 * JDBC_DATASOURCE resolver reads this flag to decide when its own field is shown and required.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_AS400NATIVEUSE_JDBC_DATASOURCEResolver: DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IVisibleResolver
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
			if(TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if(TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;

			return true; 
		}
		#endregion

		private static string[] m_dependencies =
		  new string[] { "ACCESS_TECHNO" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
