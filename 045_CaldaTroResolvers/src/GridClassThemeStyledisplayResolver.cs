/*
 * Resolver for display with eighteen fixed choices, from a blank entry through block, inline and
 * table forms to "none", each name equal to its value.
 */
using System;
using System.Collections;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.Responsive;

namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStyledisplayResolver : GridClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// GetValues returns this array unchanged, so the entry order here, with "" first and
		/// "none" last, is the order callers receive.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem ("", ""),
			new ValuesItem ("block", "block"),
			new ValuesItem ("inline", "inline"),
			new ValuesItem ("list-item", "list-item"),
			new ValuesItem ("inherit", "inherit"),
			new ValuesItem ("inline-block", "inline-block"),
			new ValuesItem ("run-in", "run-in"),
			new ValuesItem ("table", "table"),
			new ValuesItem ("inline-table", "inline-table"),
			new ValuesItem ("table-caption", "table-caption"),
			new ValuesItem ("table-cell", "table-cell"),
			new ValuesItem ("table-column", "table-column"),
			new ValuesItem ("table-row", "table-row"),
			new ValuesItem ("table-row-group", "table-row-group"),
			new ValuesItem ("table-column-group", "table-column-group"),
			new ValuesItem ("table-footer-group", "table-footer-group"),
			new ValuesItem ("table-header-group", "table-header-group"),
			new ValuesItem ("none", "none")
		};
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues (IPropertyBag propertyBag)
		{
			return m_values;
		}
		/// <summary>
		/// Looks the name up through the base helper in m_values; a name outside these eighteen
		/// strings has no matching entry here.
		/// </summary>
		public Object GetValueFromName (string name)
		{
			return base.GetValue (m_values, name);
		}
		public string GetNameFromValue (Object value)
		{
			return base.GetName (m_values, value);
		}
		/// <summary>
		/// Returns false on every call: non-exclusive values are not supported for this list.
		/// </summary>
		public bool GetNonExclusiveValuesSupported ()
		{
			return false;
		}
		public string[] GetDependencies ()
		{
			return null;
		}
	}
}
