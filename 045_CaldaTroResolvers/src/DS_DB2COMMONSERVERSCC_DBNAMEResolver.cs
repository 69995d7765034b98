/*
 * Controls the CC_DBNAME property. It is shown only when TypedCompare reports ACCESS_TECHNO equal
 * to EMBEDDED_SQL, and under that same setting an empty or null value is rejected.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSCC_DBNAMEResolver : DS_DB2COMMONSERVERSResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") != 0)
				return false;
			return true;
		}
		

		/// <summary>
		/// Both the empty-string check and the null check return false only under EMBEDDED_SQL, so
		/// with any other ACCESS_TECHNO every value passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
					return false;
			}
			
			if (Compare(propertyBag, value, null) == 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
					return false;
			}
			return true;
		}
		
		private static readonly string[] m_dependencies = new string[] {"ACCESS_TECHNO"};
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
