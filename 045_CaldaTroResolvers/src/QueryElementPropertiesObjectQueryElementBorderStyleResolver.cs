/*
 * Supplies visibility, a fixed list of choices and a default for a query element's border style
 * property. IsVisible hides it for filters, order nodes, elements off the first tree level and
 * children of the filters node. GetValues, GetValueFromName and GetNameFromValue all work over the
 * one static m_values table, using the base class helpers GetValue and GetName.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class QueryElementPropertiesObjectQueryElementBorderStyleResolver : QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver, IValuesResolver, IDefaultResolver
	{
        /// <summary>
        /// Each entry pairs a stored value, the first argument, with its display text. The default
        /// in GetDefaultValue uses a first argument from this table, so renaming an entry here
        /// means changing that default too.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem("id_boderSolid","Solid"), 
															    new ValuesItem("id_boderNone","None")};
		private static string[] m_dependencies = new string[] {
			"QueryElementIsFilter",
			"QueryElementIsOrderNode",
			"QueryElementFirstTreeLevel",
			"QueryElementIsNodeChildOfFiltersNode",
		};

		/// <summary>
		/// Ignores the bag. It always sets "id_boderNone", the stored value of the second entry in
		/// m_values, and returns true.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "id_boderNone";
			return true;
		}

		/// <summary>
		/// Same four flag tests as the other appearance resolvers: if any TypedCompare call returns
		/// 0, the property is hidden. Otherwise it is shown.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0)
			{ 
				return false;
			}

			if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 || 
				TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0) 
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
			// Both lookups delegate to the base class over m_values, so they only recognise the
			// two entries listed there.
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
			// Returns the shared static array, so callers must not change it.
			return m_dependencies;
		}
	}
}
