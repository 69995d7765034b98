/*
 * Offers the CSS display keywords as a fixed choice list for this theme style property and
 * converts between their names and values through one shared table.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using System.Collections;

namespace CaldaTro.Resolvers
{
	[DefaultResolverImplementation]
    internal sealed class MessagesClassThemeStyledisplayResolver : 
		MessagesClassThemeStyleResourceResolverBase,
		IValuesResolver
	{
		/// <summary>
		/// Static and shared by all instances: eighteen entries, an empty one first, then seventeen
		/// display keywords, each using one string as both name and value, so table-row-group maps
		/// to table-row-group.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("block", "block"),
			new ValuesItem("inline", "inline"),
			new ValuesItem("list-item", "list-item"),
			new ValuesItem("inherit", "inherit"),
			new ValuesItem("inline-block", "inline-block"),
			new ValuesItem("run-in", "run-in"),
			new ValuesItem("table", "table"),
			new ValuesItem("inline-table", "inline-table"),
			new ValuesItem("table-caption", "table-caption"),
			new ValuesItem("table-cell", "table-cell"),
			new ValuesItem("table-column", "table-column"),
			new ValuesItem("table-row", "table-row"),
			new ValuesItem("table-row-group", "table-row-group"),
			new ValuesItem("table-column-group", "table-column-group"),
			new ValuesItem("table-footer-group", "table-footer-group"),
			new ValuesItem("table-header-group", "table-header-group"),
			new ValuesItem("none", "none")
		};

		#region IValuesResolver Members

		/// <summary>
		/// The bag is not consulted, so every caller receives this same array, and a list built
		/// from it shows the keywords in the order written above.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		#endregion

		#region IValueResolver Members

		/// <summary>
		/// GetValue and GetName from the base class both receive m_values, so adding, removing or
		/// renaming an entry changes both conversions together.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name); 
		}

		#endregion

		#region IValueResolver Members

		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Always false, whatever the property bag holds.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
