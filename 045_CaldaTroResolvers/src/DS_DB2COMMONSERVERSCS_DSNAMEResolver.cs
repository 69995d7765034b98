/*
 * Controls the CS_DSNAME text field, which is shown when CS_USETOCONNECT is "Datasource" and
 * required only for ODBC. It reads both properties named in GetDependencies.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSCS_DSNAMEResolver : DS_DB2COMMONSERVERSResourceResolverBase, IValidResolver, IVisibleResolver {

		/// <summary>
		/// This matches the driver-name check but is keyed on "Datasource", and "Ruby" is not
		/// excluded. So both ODBC and Ruby leave the field visible in Datasource mode.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") != 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
				return false;
			return true;
		}

		/// <summary>
		/// Required only for ODBC in Datasource mode. Under Ruby the field can be visible, yet an
		/// empty or null value still passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
				return false;
			if (base.Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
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
