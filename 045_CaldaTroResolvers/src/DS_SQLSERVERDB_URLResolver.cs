/*
 * Handles the custom URL property. It is visible only when ACCESS_TECHNO is "JDBC" and
 * JDBC_CUSTOM_URL is not false. It is required, with empty or null rejected, only when
 * ACCESS_TECHNO is "JDBC" and JDBC_CUSTOM_URL is true. It is the counterpart of the database name
 * and port resolvers, which are hidden in that same case.
 */
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERDB_URLResolver : DS_SQLSERVERResourceResolverBase, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		private static String[] m_dependencies = new string[] { "ACCESS_TECHNO", "JDBC_CUSTOM_URL" };

		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if ((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0) || (TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0))
			{
				return false;
			}
			return true;
		}

		public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			if ((((TypedCompare(propertyBag, value, String.Empty) == 0) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)) && (TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0)))
			{
				return false;
			}
			if ((((Compare(propertyBag, value, null) == 0) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)) && (TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0)))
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
