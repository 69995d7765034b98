/*
 * Controls the data source name property. It is shown only when CS_USETOCONNECT is "Datasource"
 * and ACCESS_TECHNO is not "AS/400 Native", "JDBC", "EMBEDDED_SQL" or "ADONET". IsValid requires a
 * non-empty, non-null value only when ACCESS_TECHNO is "ODBC" with "Datasource" selected;
 * otherwise any value passes.
 */
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERCS_DSNAMEResolver : DS_SQLSERVERResourceResolverBase, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		private static String[] m_dependencies = new string[] { "ACCESS_TECHNO", "CS_USETOCONNECT" };

		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (((TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") != 0) || (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)) || ((TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0) || (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)))
			{
				return false;
			}
			return true;
		}

		public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			// Example: ODBC with "Datasource" and a value of "" returns false here. The same
			// settings with "Driver" fall through and return true.
			if ((((TypedCompare(propertyBag, value, String.Empty) == 0) && (TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") == 0)) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)))
			{
				return false;
			}
			if ((((Compare(propertyBag, value, null) == 0) && (TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") == 0)) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)))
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
