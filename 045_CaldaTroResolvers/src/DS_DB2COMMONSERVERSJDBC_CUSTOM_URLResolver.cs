/*
 * Supplies the boolean JDBC_CUSTOM_URL flag under JDBC. When JDBC_DRIVER is "CUSTOM", the flag
 * defaults to true, is hidden, and must be true. This ties a custom driver to the DB_URL field,
 * which that resolver then requires to be non-empty.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSJDBC_CUSTOM_URLResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver {
		/// <summary>
		/// The first two branches cover a match and a mismatch. So the default is true for "CUSTOM"
		/// and false for any other driver, with true returned as the result.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            if( TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM")==0)
            {   
                value=true; 
                return true;
            }
            else if( TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM")!=0)
            {
                value=false; 
                return true;
            }
            else
            {
                value=null;
                return false;
            }				
		}

		/// <summary>
		/// Visible only for JDBC with a driver other than "CUSTOM".
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
				return false;
			return true;
		}

		/// <summary>
		/// Only false is rejected, and only under JDBC with the "CUSTOM" driver, where the field is
		/// hidden.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, false) == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
				return false;
			return true;
		}
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "JDBC_DRIVER" };
		public string[] GetDependencies() 
		{ 
			return m_dependencies; 
		}
	}
}
