/*
 * Controls a query element's group-by-year flag. It defaults to false and is visible only for data
 * types "D" or "T" that pass the four structural flag tests.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class QueryElementPropertiesObjectQueryElementGroupByYearResolver : QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver, IDefaultResolver
	{
		/// <summary>
		/// QueryElementDataType is listed because IsVisible reads it in the last test.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"QueryElementIsFilter",
			"QueryElementIsOrderNode",
			"QueryElementFirstTreeLevel",
			"QueryElementIsNodeChildOfFiltersNode",
			"QueryElementDataType",
		};

		/// <summary>
		/// The default is the boolean false, not a string.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The data type test hides the property only when both comparisons are non-zero,
			// meaning the type is neither "D" nor "T". Example: data type "D" makes the first
			// comparison 0, so the && is false and that term does not hide the property.
			if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 || 
				TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 || 
				(TypedCompare(propertyBag, "QueryElementDataType", "D") != 0 && TypedCompare(propertyBag, "QueryElementDataType", "T") != 0)) 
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
