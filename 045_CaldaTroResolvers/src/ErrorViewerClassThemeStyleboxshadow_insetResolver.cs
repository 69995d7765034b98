/*
 * Offers a two-item choice for its property, blank or inset. Both lookups hand this table to the
 * base helpers.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStyleboxshadow_insetResolver : ErrorViewerClassThemeStyleResourceResolverBase, IValuesResolver
   	{
   		/// <summary>
   		/// Only two entries, so the choice is between the empty string and inset.
   		/// </summary>
   		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem ("", ""), new ValuesItem ("inset", "inset") };
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
   		public bool GetNonExclusiveValuesSupported() { return false; }
		public string[] GetDependencies()  { return null; }
   	}
}
