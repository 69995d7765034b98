/*
 * Offers Yes, No or UMPV, defaulting to "UMPV", for a setting gated on IsMain and CALL_PROTOCOL.
 * IsVisible hides it when comparing IsMain with false returns 0, and otherwise when comparing
 * CALL_PROTOCOL with "SOAP" returns anything other than 0.
 */
using System;
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class RPTExposeUsingNativeSoapSupportResolver : RPTResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("Yes", "Yes"), 
			new ValuesItem("No", "No"), 
			new ValuesItem("UMPV","Use Environment property value"), 
		};

		/// <summary>
		/// Lists both properties IsVisible reads, in the order it checks them.
		/// </summary>
		private static string[] m_dependencies = new string[] { "IsMain", "CALL_PROTOCOL" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "UMPV";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
				return false;

			if (TypedCompare(propertyBag, "IsMain", false) == 0)
				return false;

			// Unlike the EJB check in RPTAppLocationResolver, this test hides the setting on any
			// non-zero result rather than on 0.
			if (TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") != 0)
				return false;

			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }

		public object GetValueFromName(string name) { return GetValue(m_values, name); }

		public string GetNameFromValue(object value) { return GetName(m_values, value); }

		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return m_dependencies; }
	}
}
