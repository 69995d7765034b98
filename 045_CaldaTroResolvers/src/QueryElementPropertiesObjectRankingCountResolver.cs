/*
 * Decides whether a query element's ranking count property is shown, using the same three tests as
 * the ranking order resolver. Both properties therefore appear and disappear together.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class QueryElementPropertiesObjectRankingCountResolver : QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] {
			"QueryElementFilterType",
			"QueryElementIsNodeChildOfFiltersNode",
			"QueryElementIsOnlyAppearanceNode",
		};

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Requires filter type "id_Ranking" and a child of the filters node that is not an
			// only-appearance node; any other combination returns false.
			if (TypedCompare(propertyBag, "QueryElementFilterType", "id_Ranking") != 0 ||
				TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", false) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0)
			{ 
				return false;
			}

			return true;
		}

		public string[] GetDependencies()
		{
			// The shared static array is returned, not a copy.
			return m_dependencies;
		}
	}
}
