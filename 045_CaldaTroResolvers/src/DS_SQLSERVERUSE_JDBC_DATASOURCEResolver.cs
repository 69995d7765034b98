/*
 * Supplies a flag that defaults to false and is shown only for JDBC; every other technique, AS/400
 * Native included, hides it. The data source resolver is visible and requires a value only when
 * this flag is true under JDBC.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERUSE_JDBC_DATASOURCEResolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		private static string[] m_dependencies = new string[1]{"ACCESS_TECHNO"};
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
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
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
