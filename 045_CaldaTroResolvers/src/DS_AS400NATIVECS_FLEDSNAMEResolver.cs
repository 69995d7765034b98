/*
 * Handles the file data source name for the File connection mode. It follows the same
 * visibility-then-validity pattern as the other resolvers driven by CS_USETOCONNECT.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_AS400NATIVECS_FLEDSNAMEResolver : DS_AS400NATIVEResourceResolverBase, IValidResolver, IVisibleResolver, IResolver
	{
		/// <summary>
		/// Only AS/400 Native, JDBC and EMBEDDED_SQL are excluded, so ADONET and Ruby still see
		/// this field when the mode is File.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, "CS_USETOCONNECT", "File") != 0 || base.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || base.TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// The name is required only for ODBC in File mode, where both null and the empty string
		/// count as missing.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (base.TypedCompare(propertyBag, value, "") == 0 && base.TypedCompare(propertyBag, "CS_USETOCONNECT", "File") == 0 && base.TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
			{
				return false;
			}
			if (base.Compare(propertyBag, value, null) == 0 && base.TypedCompare(propertyBag, "CS_USETOCONNECT", "File") == 0 && base.TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "CS_USETOCONNECT" };
	}
}
