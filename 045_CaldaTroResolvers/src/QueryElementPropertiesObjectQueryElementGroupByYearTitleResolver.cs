/*
 * Governs a query element's year title property. The property uses the same rule as the
 * group-by-year flag, plus one extra condition: it is only visible while that flag is true. Its
 * default text is "Year".
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class QueryElementPropertiesObjectQueryElementGroupByYearTitleResolver : QueryElementPropertiesObjectResourceResolverBase, IVisibleResolver, IDefaultResolver
	{
		/// <summary>
		/// QueryElementGroupByYear is listed because the title depends on the value set for the
		/// group-by-year property.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"QueryElementIsFilter",
			"QueryElementIsOrderNode",
			"QueryElementFirstTreeLevel",
			"QueryElementIsNodeChildOfFiltersNode",
			"QueryElementDataType",
			"QueryElementGroupByYear",
		};

		/// <summary>
		/// Always supplies the string "Year" and returns true.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Year";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The last test hides the title while QueryElementGroupByYear is false. Example: a
			// data type of "T" with group-by-year false passes the data type check but matches
			// here, so the method returns false.
			if (TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 ||
				TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 || 
				TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 || 
				TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 || 
				(TypedCompare(propertyBag, "QueryElementDataType", "D") != 0 && TypedCompare(propertyBag, "QueryElementDataType", "T") != 0) || 
				TypedCompare(propertyBag, "QueryElementGroupByYear", false) == 0) 
			{ 
                return false;
            }

			return true;
		}

		public string[] GetDependencies()
		{
			// Hands back the static array itself.
			return m_dependencies;
		}
	}
}
