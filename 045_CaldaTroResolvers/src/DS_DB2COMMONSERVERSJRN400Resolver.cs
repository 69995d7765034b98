/*
 * Shows the JRN400 field only when ACCESS_TECHNO is "AS/400 Native" and gives it the default
 * "QSQJRN". No validity check is supplied, and ACCESS_TECHNO is its only dependency.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSJRN400Resolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IVisibleResolver {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "QSQJRN";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
				return false;
			return true;
		}
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
		public string[] GetDependencies() 
		{ 
			return m_dependencies; 
		}
	}
}
