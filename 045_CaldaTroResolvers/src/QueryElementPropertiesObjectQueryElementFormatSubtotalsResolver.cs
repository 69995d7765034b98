/*
 * Handles a query element's subtotals format property. It supplies three exclusive choices, a
 * default of "Yes", and a visibility rule. The rule hides the property for the structural flags,
 * for only-appearance nodes, and on the "Page", "Hidden" or "Data" axes. The choice value "Hidden"
 * in m_values is a separate string from the axis type "Hidden" tested in IsVisible; the two are
 * compared against different properties.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class QueryElementPropertiesObjectQueryElementFormatSubtotalsResolver : QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver, IValuesResolver, IDefaultResolver
	{
        /// <summary>
        /// Stored value and display text are the same string in each entry. GetValue and GetName
        /// search this table, so only these three values convert.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem("Yes","Yes"), 
															    new ValuesItem("Hidden","Hidden"), 
															    new ValuesItem("No","No")};
		/// <summary>
		/// QueryElementIsOnlyAppearanceNode and QueryElementAxisType are listed along with the four
		/// structural flags because IsVisible tests both.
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
		/// Sets "Yes", which matches the first entry in m_values, and always returns true.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The first block hides the property for any structural flag match or an
			// only-appearance node.
			if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 || 
				TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0)
			{ 
                return false;
            }

			// The second block adds the axis tests. Example: an element on the first tree level
			// that is not a filter, with axis type "Data", reaches the last test and gets false.
			// With an axis type outside "Page", "Hidden" and "Data", it gets true.
			if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 || 
				TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementAxisType", "Page") == 0 ||
				TypedCompare(propertyBag, "QueryElementAxisType", "Hidden") == 0 ||
				TypedCompare(propertyBag, "QueryElementAxisType", "Data") == 0) 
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
			// Lookups go through the base helpers over m_values, so a name or value that is not in
			// the table is handled by those helpers.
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
			// Hands back the shared static array.
			return m_dependencies;
		}
	}
}
