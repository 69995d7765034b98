/*
 * Handles a property that is visible and required only when ACCESS_TECHNO is "JDBC" and
 * JDBC_DRIVER is the "CUSTOM" entry of the driver list. In that case IsValid rejects an empty or
 * null value; in every other case it accepts anything.
 */
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERJDBC_CUSTOM_DRIVERResolver : DS_SQLSERVERResourceResolverBase, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		private static String[] m_dependencies = new string[] { "ACCESS_TECHNO", "JDBC_DRIVER" };

		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			// Example: JDBC with "net.sourceforge.jtds.jdbc.Driver" hides it, and so does "CUSTOM"
			// under "ADONET".
			if ((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0) || (TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") != 0))
			{
				return false;
			}
			return true;
		}

		public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			if ((((TypedCompare(propertyBag, value, String.Empty) == 0) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)) && (TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)))
			{
				return false;
			}
			if ((((Compare(propertyBag, value, null) == 0) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)) && (TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)))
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
