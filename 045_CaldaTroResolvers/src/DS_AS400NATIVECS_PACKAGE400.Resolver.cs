/*
 * Gives a setting the fixed default "gxjava" and makes it apply only when ACCESS_TECHNO is JDBC.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_AS400NATIVECS_PACKAGE400Resolver: DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "gxjava";
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Every other ACCESS_TECHNO value makes the setting inapplicable, so its default
			// matters only under JDBC.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)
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
