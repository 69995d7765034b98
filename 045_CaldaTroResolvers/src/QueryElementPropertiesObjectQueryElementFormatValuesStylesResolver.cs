/*
 * Decides whether a query element's values styles property is shown. It hides the property for the
 * structural flags, for only-appearance nodes, and on the "Data", "Page" or "Hidden" axes. With
 * axis type "Data", the conditional styles resolver can show its property, but this one never
 * does. With "Page" or "Hidden", neither shows.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class QueryElementPropertiesObjectQueryElementFormatValuesStylesResolver : QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver
	{
		/// <summary>
		/// Lists the axis type and the only-appearance flag alongside the four structural flags,
		/// matching what IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"QueryElementIsFilter",
			"QueryElementIsOrderNode",
			"QueryElementFirstTreeLevel",
			"QueryElementIsNodeChildOfFiltersNode",
			"QueryElementIsOnlyAppearanceNode",
			"QueryElementAxisType",
		};

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any structural flag or an only-appearance node returns false before the axis type is
			// checked.
			if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0)
			{ 
				return false;
			}

			// Hides the property on the three listed axes. Example: a first-level, non-filter
			// element with axis type "Hidden" returns false. With an axis type outside the three,
			// it returns true.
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

		public string[] GetDependencies()
		{
			// Returns the static array directly.
			return m_dependencies;
		}
	}
}
