/*
 * Holds a Yes/No/UMPV choice that is always hidden, with a default of "No" rather than the UMPV
 * entry. No method reads the property bag, so GetDependencies returns null. The table still backs
 * name/value conversion through the base GetValue and GetName helpers.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class RPTDKL_READ_UNCOMMITED_DPResolver : RPTResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("Yes", "Yes"), 
			new ValuesItem("No", "No"), 
			new ValuesItem("UMPV","Use Environment property value"), 
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag) { return false; }

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }

		public object GetValueFromName(string name) { return GetValue(m_values, name); }

		public string GetNameFromValue(object value) { return GetName(m_values, value); }

		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return null; }
	}
}
