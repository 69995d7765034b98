/*
 * Defaults a boolean setting to true and shows it only when ACCESS_TECHNO is JDBC. Several
 * resolvers in this set hide their own settings when this property is false.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_AS400NATIVEPoolRWEnabledResolver: DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}
		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;

			return true;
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
