/*
 * Handles the file data source name property. It is shown only when CS_USETOCONNECT is "File" and
 * ACCESS_TECHNO is not "AS/400 Native", "JDBC" or "EMBEDDED_SQL". Unlike
 * DS_SQLSERVERCS_DSNAMEResolver, "ADONET" does not hide it. IsValid rejects an empty or null value
 * only for ODBC with "File" selected.
 */
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERCS_FLEDSNAMEResolver : DS_SQLSERVERResourceResolverBase, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		private static String[] m_dependencies = new string[] { "ACCESS_TECHNO", "CS_USETOCONNECT" };

		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			// Example: ACCESS_TECHNO "ADONET" with CS_USETOCONNECT "File" passes all three tests,
			// so the field is visible.
			if ((((TypedCompare(propertyBag, "CS_USETOCONNECT", "File") != 0) || (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)) || (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)))
			{
				return false;
			}
			return true;
		}

		public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			if ((((TypedCompare(propertyBag, value, String.Empty) == 0) && (TypedCompare(propertyBag, "CS_USETOCONNECT", "File") == 0)) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)))
			{
				return false;
			}
			if ((((Compare(propertyBag, value, null) == 0) && (TypedCompare(propertyBag, "CS_USETOCONNECT", "File") == 0)) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)))
			{
				return false;
			}
			return true;
		}

		public String[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
