/*
 * Decides whether a query element's back color property is shown. IsVisible reads four flags from
 * the element's property bag through the base class's TypedCompare, and treats a result of 0 as a
 * match. GetDependencies names the same four flags.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class QueryElementPropertiesObjectQueryElementBackColorResolver : QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver
	{
		/// <summary>
		/// These are the property names that IsVisible reads. A new test in IsVisible on another
		/// property would need its name added here too.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"QueryElementIsFilter",
			"QueryElementIsOrderNode",
			"QueryElementFirstTreeLevel",
			"QueryElementIsNodeChildOfFiltersNode",
		};

		/// <summary>
		/// Returns false as soon as any test matches: the element is a filter, is an order node, is
		/// not on the first tree level, or is a child of the filters node. Otherwise it returns
		/// true. Example: when QueryElementFirstTreeLevel is false, the third test gives 0 and the
		/// method returns false.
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
			// Hands back the shared static array itself, so any change a caller makes to it is
			// seen on every later call.
			return m_dependencies;
		}
	}
}
