/*
 * Decides whether a query element's conditional styles property is shown. It hides the property
 * for the structural flags and for only-appearance nodes, and it requires the axis type to be
 * "Data". For the "Data" axis, this is the reverse of the values styles resolver, which hides its
 * property there.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class QueryElementPropertiesObjectQueryElementFormatConditionalStylesResolver : QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver
	{
		/// <summary>
		/// QueryElementAxisType is listed because the second check requires it to equal "Data".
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
			// Filters, order nodes, elements off the first tree level, children of the filters
			// node and only-appearance nodes all return false here.
			if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0)
			{ 
				return false;
			}

			// The last test uses != 0, so any axis type other than "Data" hides the property.
			// Example: axis type "Page" returns false, while "Data" on an element that passes the
			// flag tests returns true.
			if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 || 
				TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementAxisType", "Data") != 0) 
			{ 
                return false;
            }

			return true;
		}

		public string[] GetDependencies()
		{
			// Returns the shared static array.
			return m_dependencies;
		}
	}
}
