/*
 * Derives the JDBC_CUSTOM_URL flag from JDBC_DRIVER: the default is true when the driver is
 * "CUSTOM" and false otherwise. The flag is shown only for JDBC with a driver other than "CUSTOM".
 * With "CUSTOM" it stays hidden, and IsValid rejects false for that combination, leaving true as
 * the only accepted value.
 */
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERJDBC_CUSTOM_URLResolver : DS_SQLSERVERResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		private static String[] m_dependencies = new string[] { "ACCESS_TECHNO", "JDBC_DRIVER" };

		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			if (TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
			{
				value = true;
				return true;
			}
			else if (TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") != 0)
			{
				value = false;
				return true;
			}
			else
			{
				value = null;
				return false;
			}
		}

		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			{
				return false;
			}
			if ((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) && (TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0))
			{
				return false;
			}
			return true;
		}

		public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			// Example: JDBC with driver "CUSTOM" and a value of false returns false. A value of
			// true, or any driver other than "CUSTOM", returns true.
			if (((TypedCompare(propertyBag, value, false) == 0) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)) && (TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0))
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
