/*
 * Controls the CS_DRVNAME text field, which is shown and required for ODBC when CS_USETOCONNECT is
 * "Driver". Visibility and validity both read these two properties, and GetDependencies reports
 * them.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSCS_DRVNAMEResolver : DS_DB2COMMONSERVERSResourceResolverBase, IValidResolver, IVisibleResolver {

		/// <summary>
		/// Hidden unless CS_USETOCONNECT is "Driver". After that, every one of the six
		/// ACCESS_TECHNO values except "ODBC" is excluded, so ODBC with "Datasource", for example,
		/// hides it.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") != 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)
				return false;
			return true;
		}

		/// <summary>
		/// An empty or null value fails only in Driver mode under ODBC. In every other state,
		/// including hidden ones, any value passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
				return false;
			if (base.Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
				return false;
			return true;
		}
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "CS_USETOCONNECT" };
		public string[] GetDependencies() 
		{ 
			return m_dependencies; 
		}
	}
}
