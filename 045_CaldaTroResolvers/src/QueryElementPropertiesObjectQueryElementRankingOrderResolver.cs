/*
 * Handles a query element's ranking order property, with the choices "id_Top" and "id_Bottom" and
 * a default of "id_Top". The visibility rule reverses the filters-node test used by the appearance
 * resolvers. Here the element must be a child of the filters node, and its filter type must be
 * "id_Ranking".
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class QueryElementPropertiesObjectQueryElementRankingOrderResolver : QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver, IValuesResolver, IDefaultResolver
	{
        /// <summary>
        /// The stored values come first; GetDefaultValue uses the first argument of the first
        /// entry.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem("id_Top","Top"), 
															    new ValuesItem("id_Bottom","Bottom")};
		/// <summary>
		/// Only these three properties decide visibility; the structural flags used by the other
		/// resolvers are not read.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"QueryElementFilterType",
			"QueryElementIsNodeChildOfFiltersNode",
			"QueryElementIsOnlyAppearanceNode",
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "id_Top";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hides the property when the filter type is not "id_Ranking", when the element is not
			// a child of the filters node, or when it is an only-appearance node. Example: filter
			// type "id_Ranking" on a child of the filters node that is not an only-appearance node
			// returns true.
			if (TypedCompare(propertyBag, "QueryElementFilterType", "id_Ranking") != 0 ||
				TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", false) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0)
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
			// Returns the static array directly.
			return m_dependencies;
		}
	}
}
