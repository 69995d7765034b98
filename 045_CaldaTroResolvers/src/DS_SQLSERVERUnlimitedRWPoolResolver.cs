/*
 * Supplies a flag that defaults to true and is visible for JDBC while PoolRWEnabled is not false.
 * With the default true, the pool size and startup properties stay hidden and a pool size or
 * recycle minimum of 0 is accepted. Setting it to false reveals them and makes 0 invalid.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERUnlimitedRWPoolResolver: DS_SQLSERVERResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
		private static string[] m_dependencies = new string[2]{"ACCESS_TECHNO", "PoolRWEnabled"};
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
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC")!=0)
				return false;
			if (TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
				return false;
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
