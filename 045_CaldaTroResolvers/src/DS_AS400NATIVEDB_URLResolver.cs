/*
 * Controls DB_URL, the connection URL that is entered when JDBC is used with a custom URL.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_AS400NATIVEDB_URLResolver : DS_AS400NATIVEResourceResolverBase, IValidResolver, IVisibleResolver, IResolver
	{
		/// <summary>
		/// Visible only for JDBC when JDBC_CUSTOM_URL is not false; the flag is compared against a
		/// boolean, not a string.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 || base.TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// The URL is required, with both the empty string and null refused, only for JDBC with
		/// JDBC_CUSTOM_URL true. In every other case any value passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (base.TypedCompare(propertyBag, value, "") == 0 && base.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && base.TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0)
			{
				return false;
			}
			if (base.Compare(propertyBag, value, null) == 0 && base.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && base.TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0)
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "JDBC_CUSTOM_URL" };
	}
}
