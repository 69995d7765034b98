/*
 * Gives a setting the fixed default "QGPL" and makes it apply only under ADONET with the HIS
 * driver.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_AS400NATIVECS_PACKGLIB400Resolver: DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "QGPL";
			return true;
		}

		#endregion
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Both tests must pass. ACCESS_TECHNO is compared from the bag, while ADONET_DRIVER is
			// checked with CompareFromContext and is not in the dependency list.
			if ((TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0) &&
				(CompareFromContext(propertyBag, "ADONET_DRIVER", "HIS") == 0))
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
