/*
 * Decides whether a query element's expanded values property is shown. Besides the structural and
 * only-appearance flags, it reads the value chosen for the expand/collapse property and the axis
 * type. The property is visible only under the "ExpandSomeValues" choice, and only on an axis
 * other than "Data", "Page" or "Hidden".
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class QueryElementPropertiesObjectQueryElementExpandedValuesResolver : QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver
	{
		/// <summary>
		/// Includes QueryElementExpandCollapse because visibility here depends on the value set for
		/// that property.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"QueryElementIsFilter",
			"QueryElementIsOrderNode",
			"QueryElementFirstTreeLevel",
			"QueryElementIsNodeChildOfFiltersNode",
			"QueryElementIsOnlyAppearanceNode",
			"QueryElementExpandCollapse",
			"QueryElementAxisType",
		};

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any structural flag match, or an only-appearance node, hides the property before the
			// expand/collapse setting is read.
			if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0)
			{ 
				return false;
			}

			// Uses != 0: any expand/collapse value other than "ExpandSomeValues" hides the
			// property. Example: "ExpandAllValues" gives false. "ExpandSomeValues" with an axis
			// type other than "Data", "Page" or "Hidden" gives true.
			if (TypedCompare(propertyBag, "QueryElementExpandCollapse", "ExpandSomeValues") != 0 ||
				TypedCompare(propertyBag, "QueryElementAxisType", "Data") == 0 ||
				TypedCompare(propertyBag, "QueryElementAxisType", "Page") == 0 ||
				TypedCompare(propertyBag, "QueryElementAxisType", "Hidden") == 0) 
			{ 
                return false;
            }

			return true;
		}

		public string[] GetDependencies()
		{
			// The static array is returned as is and shared.
			return m_dependencies;
		}
	}
}
