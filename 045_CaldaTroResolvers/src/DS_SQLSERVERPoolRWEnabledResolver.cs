/*
 * Supplies a flag that defaults to true and is visible only for JDBC. The other pool properties
 * hide themselves when PoolRWEnabled compares equal to false, so this default decides whether they
 * appear in the first place.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERPoolRWEnabledResolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
		private static string[] m_dependencies = new string[1]{"ACCESS_TECHNO"};
        #region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			return true;
		}

        #endregion


		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}
		#endregion


		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
        #endregion
    }
}
