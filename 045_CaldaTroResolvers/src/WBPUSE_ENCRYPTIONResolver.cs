/*
 * Resolves a WBP object's encryption choice: "NO", "SESSION", "SITE" or "UMPV", with "NO" as the
 * default. Like the protocol setting, it applies only when CALL_PROTOCOL compares equal to "HTTP",
 * its single dependency. The full value table is offered and searched without any filtering.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPUSE_ENCRYPTIONResolver : WBPResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("UMPV", "Use Environment property value"), 
			new ValuesItem("NO", "No"), 
			new ValuesItem("SESSION", "Session key"), 
			new ValuesItem("SITE", "Site key"), 
		};

		private static string[] m_dependencies = new string[] { "CALL_PROTOCOL" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "NO";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// A nonzero compare, meaning any protocol other than HTTP, makes encryption not
			// applicable.
			if (TypedCompare(propertyBag, "CALL_PROTOCOL", "HTTP") != 0)
				return false;

			return true;
		}

		/// <summary>
		/// All four entries are returned, including UMPV, since no IsValid rule exists.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }

		public object GetValueFromName(string name) { return GetValue(m_values, name); }

		public string GetNameFromValue(object value) { return GetName(m_values, value); }

		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return m_dependencies; }
	}
}
