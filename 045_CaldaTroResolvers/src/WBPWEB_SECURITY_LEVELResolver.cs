/*
 * Resolves a WBP object's web security level, "High" or "Medium" or "UMPV", defaulting to "High".
 * It applies only when CALL_PROTOCOL compares equal to "HTTP", its only dependency. The value list
 * is returned whole, and the lookups pass the same table to the base's GetValue and GetName.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPWEB_SECURITY_LEVELResolver : WBPResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("UMPV", "Use Environment property value"), 
			new ValuesItem("High", "High"), 
			new ValuesItem("Medium", "Medium"), 
		};

		private static string[] m_dependencies = new string[] { "CALL_PROTOCOL" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "High";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicability depends only on CALL_PROTOCOL; any value other than "HTTP" turns it
			// off.
			if (TypedCompare(propertyBag, "CALL_PROTOCOL", "HTTP") != 0)
				return false;

			return true;
		}

		/// <summary>
		/// Unfiltered: the UMPV entry is offered alongside High and Medium.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }

		public object GetValueFromName(string name) { return GetValue(m_values, name); }

		public string GetNameFromValue(object value) { return GetName(m_values, value); }

		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return m_dependencies; }
	}
}
