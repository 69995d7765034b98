/*
 * Offers three date-format choices for a design-model property, defaults to the first, and
 * converts between names and values through one static table; applicability depends on ModelType
 * alone.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELidXmlDateSerializationResolver:MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Equals the first argument of the first m_values entry, so the default is always one
			// of the offered choices.
			value = "idXmlDateDefaultFormat";
			return true;
		}
		
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			return Compare(propertyBag, "ModelType", "Design") == 0;
		}
		
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		
		public object GetValueFromName(string name)
		{
			// Name-to-value and value-to-name lookups both use m_values through the base helpers,
			// so a new format needs only one new entry there.
			return GetValue(m_values, name);
		}
		
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}
		
		public bool GetNonExclusiveValuesSupported()
		{
			// Reports that the choices in m_values are not offered as non-exclusive values.
			return false;
		}
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		
		private static ValuesItem[] m_values = new ValuesItem []
		{
			new ValuesItem("idXmlDateDefaultFormat", "Date & Time"),
			new ValuesItem("idXmlDateIncludeTimeZone", "Date & Time with Timezone"),
			new ValuesItem("idXmlDateIncludeTimeZoneAndMillis", "Date & Time with Timezone and Milliseconds")
		};
		
		private static string[] m_dependencies = new string[]
		{
			"ModelType"
		};
	}
}
