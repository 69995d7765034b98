/*
 * Governs a JDBC data source field that depends on ACCESS_TECHNO and the USE_JDBC_DATASOURCE flag.
 * It is shown only under JDBC with the flag set. Under JDBC with the flag true it must be neither
 * empty nor null; with any other combination any value passes.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_AS400NATIVEJDBC_DATASOURCEResolver: DS_AS400NATIVEResourceResolverBase, IValidResolver, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The field is visible only when ACCESS_TECHNO is JDBC and USE_JDBC_DATASOURCE does
			// not compare equal to false.
			if((TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				|| (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				|| (TypedCompare(propertyBag, "USE_JDBC_DATASOURCE", false) == 0))
				return false;

			return true; 
		}
		#endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// For example, an empty value under JDBC with USE_JDBC_DATASOURCE true is refused,
			// while the same value with the flag false passes.
			if ((TypedCompare(propertyBag, value, "") == 0) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) && (TypedCompare(propertyBag, "USE_JDBC_DATASOURCE", true) == 0)) 
				return false;

			if ((Compare(propertyBag, value, null) == 0) && (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) && (TypedCompare(propertyBag, "USE_JDBC_DATASOURCE", true) == 0)) 
				return false;
			return true;
		}

		#endregion


		private static string[] m_dependencies =
		  new string[] { "ACCESS_TECHNO", "USE_JDBC_DATASOURCE" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
