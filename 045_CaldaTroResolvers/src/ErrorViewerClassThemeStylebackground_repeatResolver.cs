/*
 * Offers a fixed list for its property: blank, repeat, repeat-x, repeat-y and no-repeat. GetValues
 * returns the table itself, and the name and value lookups pass it to the base helpers.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStylebackground_repeatResolver : ErrorViewerClassThemeStyleResourceResolverBase, IValuesResolver
   	{
   		/// <summary>
   		/// Five entries, each using the same string as name and value; the first is the empty
   		/// choice.
   		/// </summary>
   		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem ("", ""), new ValuesItem ("repeat", "repeat"), new ValuesItem ("repeat-x", "repeat-x"), new ValuesItem ("repeat-y", "repeat-y"), new ValuesItem ("no-repeat", "no-repeat") };
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
   		public bool GetNonExclusiveValuesSupported() { return false; }
		public string[] GetDependencies()  { return null; }
   	}
}
