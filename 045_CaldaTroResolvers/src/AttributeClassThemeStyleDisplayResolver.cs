/*
 * Provides the fixed set of CSS display keywords for a theme style attribute. The values list,
 * both conversions and the dependency query all work from static data, with the conversions
 * delegated to the base GetValue and GetName helpers.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStyledisplayResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Eighteen entries, with the empty string first and none last; value and text are the same
		/// string in each.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[(System.Int32)18] {
			new ValuesItem((System.Object)"", ""), 
			new ValuesItem((System.Object)"block", "block"), 
			new ValuesItem((System.Object)"inline", "inline"), 
			new ValuesItem((System.Object)"list-item", "list-item"), 
			new ValuesItem((System.Object)"inherit", "inherit"), 
			new ValuesItem((System.Object)"inline-block", "inline-block"), 
			new ValuesItem((System.Object)"run-in", "run-in"), 
			new ValuesItem((System.Object)"table", "table"), 
			new ValuesItem((System.Object)"inline-table", "inline-table"), 
			new ValuesItem((System.Object)"table-caption", "table-caption"), 
			new ValuesItem((System.Object)"table-cell", "table-cell"), 
			new ValuesItem((System.Object)"table-column", "table-column"), 
			new ValuesItem((System.Object)"table-row", "table-row"), 
			new ValuesItem((System.Object)"table-row-group", "table-row-group"), 
			new ValuesItem((System.Object)"table-column-group", "table-column-group"), 
			new ValuesItem((System.Object)"table-footer-group", "table-footer-group"), 
			new ValuesItem((System.Object)"table-header-group", "table-header-group"),
			new ValuesItem((System.Object)"none", "none")
		};

		#region IValuesResolver Members

		/// <summary>
		/// Returns the shared static array for any property bag, including null, since the argument
		/// is never read.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Passes this table to the inherited lookup.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		#endregion

		#region IResolver Members

		/// <summary>
		/// Returns null and lists no dependencies.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
