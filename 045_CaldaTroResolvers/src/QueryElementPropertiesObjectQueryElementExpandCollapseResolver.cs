/*
 * Drives a query element's expand/collapse property. It supplies three exclusive choices, a
 * default of "ExpandAllValues", and a visibility rule. Besides the four structural flags, the rule
 * also looks at the only-appearance flag and the axis type. The chosen value is read by
 * QueryElementPropertiesObjectQueryElementExpandedValuesResolver, which only shows its property
 * when this one is "ExpandSomeValues".
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class QueryElementPropertiesObjectQueryElementExpandCollapseResolver : QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver, IValuesResolver, IDefaultResolver
	{
        /// <summary>
        /// Stored values come first and display text second. "ExpandSomeValues" is the value that
        /// another resolver tests for, so its first argument must stay in step with that
        /// comparison.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem("ExpandAllValues","Expand all values"), 
															    new ValuesItem("CollapseAllValues","Collapse all values"), 
															    new ValuesItem("ExpandSomeValues","Expand some values")};
		/// <summary>
		/// Lists the two extra names, QueryElementIsOnlyAppearanceNode and QueryElementAxisType,
		/// because IsVisible reads them in addition to the four structural flags.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"QueryElementIsFilter",
			"QueryElementIsOrderNode",
			"QueryElementFirstTreeLevel",
			"QueryElementIsNodeChildOfFiltersNode",
			"QueryElementIsOnlyAppearanceNode",
			"QueryElementAxisType",
		};

		/// <summary>
		/// Always returns true and sets "ExpandAllValues", the stored value of the first entry in
		/// m_values.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "ExpandAllValues";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// First gate: a filter, an order node, an element off the first tree level, a child of
			// the filters node, or an only-appearance node hides the property.
			if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 || 
				TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0)
			{ 
                return false;
            }

			// Second gate: hides the property when the axis type is "Data", "Page" or "Hidden".
			// Example: a first-level element that is not a filter and has axis type "Page" passes
			// the first block, matches here and gets false. With an axis type outside those three,
			// it reaches return true.
			if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 || 
				TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementAxisType", "Data") == 0 ||
				TypedCompare(propertyBag, "QueryElementAxisType", "Page") == 0 ||
				TypedCompare(propertyBag, "QueryElementAxisType", "Hidden") == 0) 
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
			// Name-to-value and value-to-name conversion both go through the base helpers over
			// m_values, so only the three listed entries map.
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
			// Returns the shared static array; it is not copied.
			return m_dependencies;
		}
	}
}
