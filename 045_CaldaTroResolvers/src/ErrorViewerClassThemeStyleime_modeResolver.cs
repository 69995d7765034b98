/*
 * Offers a fixed list for its property: blank, auto, active, inactive and disabled. Name and value
 * lookups both go through the base helpers on this table.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStyleime_modeResolver : ErrorViewerClassThemeStyleResourceResolverBase, IValuesResolver
   	{
   		/// <summary>
   		/// Five entries, each with the same string as name and value; the first is empty.
   		/// </summary>
   		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem ("", ""), new ValuesItem ("auto", "auto"), new ValuesItem ("active", "active"), new ValuesItem ("inactive", "inactive"), new ValuesItem ("disabled", "disabled") };
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
   		public bool GetNonExclusiveValuesSupported() { return false; }
		public string[] GetDependencies()  { return null; }
   	}
}
