/*
 * Offers Yes, No or UMPV for a setting that is shown only when comparing CALL_PROTOCOL with "HTTP"
 * returns 0. GetDefaultValue always yields "UMPV", the third table entry, whatever the bag holds.
 */
using System;
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class RPTCOMPRESS_HTMLResolver : RPTResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("Yes", "Yes"), 
			new ValuesItem("No", "No"), 
			new ValuesItem("UMPV","Use Environment property value"), 
		};

		/// <summary>
		/// Names CALL_PROTOCOL, the one property IsVisible reads; a static array shared by all
		/// instances.
		/// </summary>
		private static string[] m_dependencies = new string[] { "CALL_PROTOCOL" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "UMPV";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any non-zero result hides the setting; only a 0 reaches the true return below.
			if (TypedCompare(propertyBag, "CALL_PROTOCOL", "HTTP") != 0)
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
