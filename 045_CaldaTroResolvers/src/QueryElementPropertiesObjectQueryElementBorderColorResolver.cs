/*
 * Controls when the border color property of a query element is visible. Its IsVisible hides the
 * property for filters, order nodes, elements off the first tree level and children of the filters
 * node. GetDependencies exposes those four flag names.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class QueryElementPropertiesObjectQueryElementBorderColorResolver : QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver
	{
		/// <summary>
		/// Must list every property name that IsVisible passes to TypedCompare; the array is static
		/// and shared by all instances.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"QueryElementIsFilter",
			"QueryElementIsOrderNode",
			"QueryElementFirstTreeLevel",
			"QueryElementIsNodeChildOfFiltersNode",
		};

		/// <summary>
		/// TypedCompare returning 0 means the bag's value equals the given one. A single match
		/// among the ORed tests is enough to hide the property. Example: a filter element, with
		/// QueryElementIsFilter true, gives false at the first test.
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

		public string[] GetDependencies()
		{
			// The returned array is the static field, not a copy.
			return m_dependencies;
		}
	}
}
