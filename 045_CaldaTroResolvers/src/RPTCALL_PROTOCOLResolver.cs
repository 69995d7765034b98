/*
 * Supplies the fixed choice list for CALL_PROTOCOL, which other resolvers here compare against
 * "HTTP", "SOAP" and "EJB" to decide visibility or applicability. The default is "INTERNAL", and
 * name/value lookups run through the base GetValue and GetName helpers over the same table.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class RPTCALL_PROTOCOLResolver : RPTResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("INTERNAL", "Internal"), 
			new ValuesItem("HTTP", "HTTP"), 
			new ValuesItem("CLINE","Command Line"), 
			new ValuesItem("SOAP","SOAP"), 
			new ValuesItem("EJB","Enterprise Java Bean"), 
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "INTERNAL";
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }

		public object GetValueFromName(string name) { return GetValue(m_values, name); }

		public string GetNameFromValue(object value) { return GetName(m_values, value); }

		public bool GetNonExclusiveValuesSupported() { return false; }

		/// <summary>
		/// Returns null because neither the default nor the value list reads another property.
		/// </summary>
		public string[] GetDependencies() { return null; }
	}
}
