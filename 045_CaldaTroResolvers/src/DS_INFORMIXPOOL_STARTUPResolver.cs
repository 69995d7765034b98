/*
 * Resolves a Yes/No choice stored as the strings "Yes" and "No", defaulting to "No". It shares the
 * read-write pool's visibility rule: it is shown only for JDBC while PoolRWEnabled does not match
 * false and UnlimitedRWPool does not match true. That rule is why both flags and ACCESS_TECHNO are
 * its dependencies.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXPOOL_STARTUPResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("No", "No"),
			new ValuesItem("Yes", "Yes")
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}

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
			if (TypedCompare(propertyBag, "UnlimitedRWPool", true) == 0)
			{
				return false;
			}
			return true;
		}

		private static string[] m_dependencies = new string[] 
		{ "ACCESS_TECHNO", "PoolRWEnabled", "UnlimitedRWPool" };
		/// <summary>
		/// Returns the shared array itself, not a filtered copy, regardless of the bag.
		/// </summary>
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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
	}
}
