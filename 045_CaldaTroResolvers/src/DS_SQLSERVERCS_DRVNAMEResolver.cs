/*
 * Provides the driver name property, which defaults to "sql server". It is shown only when
 * CS_USETOCONNECT is "Driver" and ACCESS_TECHNO is none of "AS/400 Native", "JDBC",
 * "EMBEDDED_SQL", "ADONET" or "Ruby". IsValid rejects an empty or null name only for ODBC with
 * "Driver" selected; every other combination accepts it.
 */
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERCS_DRVNAMEResolver : DS_SQLSERVERResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		private static String[] m_dependencies = new string[] { "ACCESS_TECHNO", "CS_USETOCONNECT" };

		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = "sql server";
			return true;
		}

		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			// Any single true term hides the field. Example: ACCESS_TECHNO "ODBC" with
			// CS_USETOCONNECT "File" makes the first term true, so this returns false.
			if ((((((TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") != 0) || (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)) || (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)) || (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)) || (TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)))
			{
				return false;
			}
			return true;
		}

		public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			if ((((TypedCompare(propertyBag, value, String.Empty) == 0) && (TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") == 0)) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)))
			{
				return false;
			}
			if ((((Compare(propertyBag, value, null) == 0) && (TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") == 0)) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)))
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
