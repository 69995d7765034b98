/*
 * Offers the largest fixed choice list here: a blank entry, block, inline, list-item, inherit,
 * inline-block, run-in, the table family and none. GetValues returns this table directly, and the
 * name and value lookups pass it to the base helpers.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStyledisplayResolver : ErrorViewerClassThemeStyleResourceResolverBase, IValuesResolver
   	{
   		/// <summary>
   		/// Eighteen entries, each using one string for both name and value, in the order they are
   		/// offered; none is last and the empty choice is first.
   		/// </summary>
   		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem ("", ""), new ValuesItem ("block", "block"), new ValuesItem ("inline", "inline"), new ValuesItem ("list-item", "list-item"), new ValuesItem ("inherit", "inherit"), new ValuesItem ("inline-block", "inline-block"), new ValuesItem ("run-in", "run-in"), new ValuesItem ("table", "table"), new ValuesItem ("inline-table", "inline-table"), new ValuesItem ("table-caption", "table-caption"), new ValuesItem ("table-cell", "table-cell"), new ValuesItem ("table-column", "table-column"), new ValuesItem ("table-row", "table-row"), new ValuesItem ("table-row-group", "table-row-group"), new ValuesItem ("table-column-group", "table-column-group"), new ValuesItem ("table-footer-group", "table-footer-group"), new ValuesItem ("table-header-group", "table-header-group"), new ValuesItem ("none", "none") };
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
   		/// <summary>
   		/// Returns false for non-exclusive values, as every value resolver here does.
   		/// </summary>
   		public bool GetNonExclusiveValuesSupported() { return false; }
		public string[] GetDependencies()  { return null; }
   	}
}
