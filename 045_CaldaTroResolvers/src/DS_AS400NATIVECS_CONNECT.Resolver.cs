/*
 * Defines a setting with two fixed choices, "First" and "Startup", and a default of "First"
 * whatever the property bag holds. It is hidden when ACCESS_TECHNO is AS/400 Native or
 * EMBEDDED_SQL. GetValues returns the whole array with no filtering.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class DS_AS400NATIVECS_CONNECTResolver: DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "First";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Visibility reads only ACCESS_TECHNO, which is why that is the one declared
			// dependency.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
				return false;
			return true;
		}

		private static ValuesItem[] m_values = new ValuesItem[] {
				new ValuesItem("First", "At first request"),
				new ValuesItem("Startup", "At application startup")				
						};
		private static string[] m_dependencies =
			new string[] { "ACCESS_TECHNO" };

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			// Both name-to-value and value-to-name lookups use the same m_values array.
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
