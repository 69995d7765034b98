/*
 * Supplies a numeric property that defaults to 30. It is shown for JDBC when neither PoolRWEnabled
 * nor RecycleRW compares equal to false. Unlike the pool size, its visibility does not depend on
 * UnlimitedRWPool.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERRecycleRWMinResolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		/// <summary>
		/// UnlimitedRWPool is listed even though IsVisible never reads it, because IsValid does.
		/// </summary>
		private static string[] m_dependencies = new string[4]{"ACCESS_TECHNO", "PoolRWEnabled", "RecycleRW", "UnlimitedRWPool"};
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 30;
			return true;
		}
		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			if (TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
				return false;
			if (TypedCompare(propertyBag, "RecycleRW", false) == 0)
				return false;
			return true;
		}

		#endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// 0 is refused only while UnlimitedRWPool is false. For example, 0 with
			// UnlimitedRWPool true returns true, and any non-zero value passes.
			if (TypedCompare(propertyBag, value, 0) == 0)
			{
				if (TypedCompare(propertyBag, "UnlimitedRWPool", false) == 0)
					return false;
			}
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
