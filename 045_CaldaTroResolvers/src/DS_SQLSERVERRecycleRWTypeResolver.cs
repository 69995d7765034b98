/*
 * Offers a fixed choice between "1" and "2" that defaults to "1". It appears only for JDBC with
 * both PoolRWEnabled and RecycleRW not false. The list is not filtered and there is no validity
 * check.
 */
using System.Collections.Generic;
using System.Drawing.Design;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERRecycleRWTypeResolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// The values are the strings "1" and "2", and GetDefaultValue returns the string "1", the
		/// same form as the first entry.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[2] { new ValuesItem("1", "By creation time"), new ValuesItem("2", "By idle time") };
		private static string[] m_dependencies = new string[3]{"ACCESS_TECHNO", "PoolRWEnabled", "RecycleRW"};
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "1";
			return true;
		}
		#endregion

		#region IVisibleResolver Members

		/// <summary>
		/// Each hiding condition is checked in turn. With JDBC, PoolRWEnabled true and RecycleRW
		/// false, the third test hides the property.
		/// </summary>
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
