/*
 * Resolves a WBP object's HTTP protocol choice, defaulting to "Unsecure". It applies only when
 * CALL_PROTOCOL compares equal to "HTTP", which is its one dependency. GetValues returns all four
 * entries unfiltered, UMPV included. The lookups pass the same table to the base's GetValue and
 * GetName.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPHTTP_PROTOCOLResolver : WBPResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("UMPV", "Use Environment property value"), 
			new ValuesItem("Unsecure", "Unsecure (HTTP:)"), 
			new ValuesItem("Secure", "Secure (HTTPS:)"), 
			new ValuesItem("None", "Do not specify"), 
		};

		private static string[] m_dependencies = new string[] { "CALL_PROTOCOL" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Unsecure";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Any CALL_PROTOCOL value other than "HTTP" makes the property not applicable.
			if (TypedCompare(propertyBag, "CALL_PROTOCOL", "HTTP") != 0)
				return false;

			return true;
		}

		/// <summary>
		/// There is no IsValid filter here, so the UMPV entry is offered as well.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }

		public object GetValueFromName(string name) { return GetValue(m_values, name); }

		public string GetNameFromValue(object value) { return GetName(m_values, value); }

		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return m_dependencies; }
	}
}
