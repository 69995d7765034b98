/*
 * Decides whether a query element's picture property is visible, and supplies its default. The
 * rule hides the property for filters, order nodes, elements off the first tree level, children of
 * the filters node, and only-appearance nodes. The axis type plays no part.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class QueryElementPropertiesObjectQueryElementPictureResolver : QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver, IDefaultResolver
	{
		/// <summary>
		/// Lists the five flags that IsVisible reads; none of them is an axis or data type
		/// property.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"QueryElementIsFilter",
			"QueryElementIsOrderNode",
			"QueryElementFirstTreeLevel",
			"QueryElementIsNodeChildOfFiltersNode",
			"QueryElementIsOnlyAppearanceNode",
		};

		/// <summary>
		/// Sets an empty string as the default and returns true.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A match on any flag returns false. Example: QueryElementIsOnlyAppearanceNode true
			// hides the property even for a first-level, non-filter element.
			if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 || 
				TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0)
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
