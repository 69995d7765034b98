/*
 * Manages the JDBC_CUSTOM_URL flag, which decides whether DB_URL is shown. Its default follows
 * JDBC_DRIVER. With a CUSTOM driver the flag is hidden, yet both the default and the validation
 * hold it at true.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_AS400NATIVEJDBC_CUSTOM_URLResolver : DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IResolver
	{
		/// <summary>
		/// CUSTOM gives true and any other driver gives false, so with the default driver class the
		/// flag starts out false.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (base.TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
			{
				value = true;
				return true;
			}
			if (base.TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") != 0)
			{
				value = false;
				return true;
			}
			value = null;
			return false;
		}
		/// <summary>
		/// Shown only for JDBC with a driver other than CUSTOM, which is where the user may switch
		/// to a URL of their own.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && base.TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// A false flag is refused only for JDBC with a CUSTOM driver, which matches the true
		/// default in that case.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (base.TypedCompare(propertyBag, value, false) == 0 && base.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && base.TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "JDBC_DRIVER" };
	}
}
