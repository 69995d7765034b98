/*
 * Governs when the CS_DBNAME database name is shown and when it is required, for the non-native
 * access technologies. It is shown whenever ACCESS_TECHNO is not AS/400 Native. IsValid decides
 * from ACCESS_TECHNO and CS_USETOCONNECT whether an empty value is acceptable.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_AS400NATIVECS_DBNAMEResolver : DS_AS400NATIVEResourceResolverBase, IValidResolver, IVisibleResolver, IResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Empty string and null are rejected under one shared rule: the technology is not ODBC or
		/// the mode is Driver, and the technology is JDBC or is neither ADONET nor Ruby. For
		/// example, ODBC with Datasource accepts a blank name, ODBC with Driver rejects it, and
		/// ADONET accepts it because the second clause fails.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (base.TypedCompare(propertyBag, value, "") == 0 && (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") != 0 || base.TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") == 0) && (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0 && base.TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") != 0)))
			{
				return false;
			}
			if (base.Compare(propertyBag, value, null) == 0 && (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") != 0 || base.TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") == 0) && (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0 && base.TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") != 0)))
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "CS_USETOCONNECT", "JDBC_CUSTOM_URL" };
	}
}
