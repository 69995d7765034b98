/*
 * Gives a query element's border width property its visibility rule and a default value. IsVisible
 * hides the property for filters, order nodes, elements off the first tree level and children of
 * the filters node. GetDependencies names those four flags.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class QueryElementPropertiesObjectQueryElementBorderWidthResolver : QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver, IDefaultResolver
	{
		private static string[] m_dependencies = new string[] {
			"QueryElementIsFilter",
			"QueryElementIsOrderNode",
			"QueryElementFirstTreeLevel",
			"QueryElementIsNodeChildOfFiltersNode",
		};

		/// <summary>
		/// Always yields the string "1", not a number, and returns true whatever the bag holds.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "1";
			return true;
		}

		/// <summary>
		/// Each test compares one flag through TypedCompare, and 0 means equal. Example:
		/// QueryElementIsNodeChildOfFiltersNode true makes the fourth test match, so the method
		/// returns false.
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
			// The static array is returned directly and is shared by every caller.
			return m_dependencies;
		}
	}
}
