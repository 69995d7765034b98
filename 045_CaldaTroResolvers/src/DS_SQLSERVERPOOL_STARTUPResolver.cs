/*
 * Offers a No/Yes choice that defaults to No. It has the same visibility rule as the pool size
 * property: shown only for JDBC while PoolRWEnabled is not false and UnlimitedRWPool is not true.
 * GetValues returns the list unfiltered and there is no IsValid, so neither entry is rejected by
 * this resolver in any state.
 */
using System.Collections.Generic;
using System.Drawing.Design;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERPOOL_STARTUPResolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// GetValues returns this array as is, so No comes first, the same entry GetDefaultValue
		/// picks.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[2] { new ValuesItem("No", "No"), new ValuesItem("Yes", "Yes") };
		private static string[] m_dependencies = new string[3]{"ACCESS_TECHNO", "PoolRWEnabled", "UnlimitedRWPool"};
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}
		#endregion

		#region IVisibleResolver Members

		/// <summary>
		/// The checks run in order and the first hiding condition returns. ODBC, for instance, is
		/// hidden before either pool flag is read.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			if (TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
				return false;
			if (TypedCompare(propertyBag, "UnlimitedRWPool", true) == 0)
				return false;
			return true;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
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
