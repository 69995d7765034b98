/*
 * Supplies a fixed default of 10 for its property and reports the property as applicable only when
 * ACCESS_TECHNO matches one of four access technologies. It lists ACCESS_TECHNO as its single
 * dependency.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_MYSQLLOCK_RETRYResolver : DS_MYSQLResourceResolverBase, IDefaultResolver, IApplyResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{			
			value = 10;
			return true;		
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Each check compares ACCESS_TECHNO against one literal, and a zero result counts as a
			// match.
			if ((TypedCompare(propertyBag, "ACCESS_TECHNO","ADONET")==0) || (TypedCompare(propertyBag, "ACCESS_TECHNO","ODBC")==0)
              || (TypedCompare(propertyBag, "ACCESS_TECHNO","JDBC")==0) || (TypedCompare(propertyBag, "ACCESS_TECHNO","Ruby")==0))
			{
				return true;
			}
			return false;
		}
		private static string[] m_dependencies = new string[] 
		{ 		"ACCESS_TECHNO"
		};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
