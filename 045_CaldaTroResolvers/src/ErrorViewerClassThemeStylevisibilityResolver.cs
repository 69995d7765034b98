/*
 * Offers a fixed list for its property: blank, inherit, visible, hidden and collapse. Both lookup
 * directions run through the base helpers on this table.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStylevisibilityResolver : ErrorViewerClassThemeStyleResourceResolverBase, IValuesResolver
   	{
   		/// <summary>
   		/// Five entries whose names equal their values, with the empty pair first.
   		/// </summary>
   		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem ("", ""), new ValuesItem ("inherit", "inherit"), new ValuesItem ("visible", "visible"), new ValuesItem ("hidden", "hidden"), new ValuesItem ("collapse", "collapse") };
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
   		public bool GetNonExclusiveValuesSupported() { return false; }
		public string[] GetDependencies()  { return null; }
   	}
}
