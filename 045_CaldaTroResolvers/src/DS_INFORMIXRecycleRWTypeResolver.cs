/*
 * Supplies a choice between "1" and "2", labelled as recycling by creation time or by idle time,
 * with "1" as the default. The property has the same visibility chain as RecycleRWMin: JDBC only,
 * and only when neither PoolRWEnabled nor RecycleRW is false.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXRecycleRWTypeResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "1";
			return true;
		}

		/// <summary>
		/// Each gate returns early; a JDBC source with PoolRWEnabled true but RecycleRW false stays
		/// hidden.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "RecycleRW", false) == 0)
			{
				return false;
			}
			return true;
		}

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// The stored values are the strings "1" and "2", not integers, so the "1" default is a
		/// string as well.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("1", "By creation time"),
			new ValuesItem("2", "By idle time")
		};

		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "PoolRWEnabled", "RecycleRW" };
	}
}
