/*
 * Gives an integer default of 0, but reports it as a default only when the context's
 * SQLSERVER_VERSION matches 6. In every other case value is still set to 0 and the method returns
 * false.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_AS400NATIVEWAIT_RECORDResolver: DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (CompareFromContext(propertyBag, "SQLSERVER_VERSION", "6") == 0)
			{
				value = 0;
				return true;
			}
			value = 0;
			return false;
		}
        #endregion
        
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// When SQLSERVER_VERSION matches 6 this returns false, which is the one case in which
			// GetDefaultValue supplies its 0.
			if ((CompareFromContext(propertyBag, "SQLSERVER_VERSION", "6") != 0) &&
				((TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0) ||
				(TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)))
				return true;
			return false;
		}
        #endregion
		private static string[] m_dependencies =
		  new string[] { "ACCESS_TECHNO" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
