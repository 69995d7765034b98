/*
 * Governs the DB_URL text field, used with JDBC when the JDBC_CUSTOM_URL flag is set. It reads
 * ACCESS_TECHNO and that flag.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSDB_URLResolver : DS_DB2COMMONSERVERSResourceResolverBase, IValidResolver, IVisibleResolver {

		/// <summary>
		/// Hidden when the technology is not JDBC or when JDBC_CUSTOM_URL compares equal to false.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 || TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0)
				return false;
			return true;
		}

		/// <summary>
		/// An empty or null value fails only when ACCESS_TECHNO is JDBC and JDBC_CUSTOM_URL
		/// compares equal to true. In any other state any value passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0)
				return false;
			if (base.Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0)
				return false;
			return true;
		}
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "JDBC_CUSTOM_URL" };
		public string[] GetDependencies() 
		{ 
			return m_dependencies; 
		}
	}
}
