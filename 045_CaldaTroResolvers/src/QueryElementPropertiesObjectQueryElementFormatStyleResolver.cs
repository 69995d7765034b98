/*
 * Provides visibility for a query element's format style property. IsVisible reads the four
 * structural flags and the only-appearance flag through TypedCompare. GetDependencies lists those
 * five names.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class QueryElementPropertiesObjectQueryElementFormatStyleResolver : QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver
	{
		/// <summary>
		/// These five names are exactly the properties that IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"QueryElementIsFilter",
			"QueryElementIsOrderNode",
			"QueryElementFirstTreeLevel",
			"QueryElementIsNodeChildOfFiltersNode",
			"QueryElementIsOnlyAppearanceNode",
		};
	
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A match on any of these flags returns false at this point.
			if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOnlyAppearanceNode", true) == 0)
			{ 
				return false;
			}

			return false;
		}

		public string[] GetDependencies()
		{
			// The static array is returned itself, so callers share one instance.
			return m_dependencies;
		}
	}
}
