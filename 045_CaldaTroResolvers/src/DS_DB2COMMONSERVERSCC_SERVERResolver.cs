/*
 * Decides whether CC_SERVER is shown: it is visible only when TypedCompare reports ACCESS_TECHNO
 * equal to EMBEDDED_SQL. ACCESS_TECHNO, the one property it reads, is returned as its dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSCC_SERVERResolver : DS_DB2COMMONSERVERSResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") != 0)
				return false;
			
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") != 0)
				return false;
			return true;
		}
		
		private static readonly string[] m_dependencies = new string[] {"ACCESS_TECHNO"};
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
