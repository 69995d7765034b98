/*
 * Governs a file-based data source name, keyed on CS_USETOCONNECT being "File". It is hidden for
 * AS/400 Native, JDBC and EMBEDDED_SQL, or whenever the mode is not File. It demands a non-empty,
 * non-null value only for ODBC in File mode.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXCS_FLEDSNAMEResolver : DS_INFORMIXResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			// Checked before the technology test, so any mode other than File hides the field
			// whatever ACCESS_TECHNO holds.
			if (TypedCompare(propertyBag, "CS_USETOCONNECT", "File") != 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "File") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
			{
				return false;
			}
			if (Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "File") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
			{
				return false;
			}
			return true;
		}

		private static string[] m_dependencies = new string[] 
			{ "ACCESS_TECHNO", "CS_USETOCONNECT" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
