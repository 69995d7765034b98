/*
 * Keeps a table-level "rowsStyle" collection in step with each row's own "rowHeight". The default
 * collection is read from the rows in child order. A collection that is set is written back to the
 * rows by position, and the table value is then reset so it is derived again from the rows. The
 * SuspendAfterSet flag, shared by both handlers, stops that reset from also clearing the row
 * heights that were just written.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class RowStyleResolvers : IDefaultResolver, IValidResolver, IAfterSetValueHandler
	{
		/// <summary>
		/// True only while OnAfterSetValueHandler resets "rowsStyle". It is held per resolver
		/// instance.
		/// </summary>
		private bool SuspendAfterSet = false;
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			TableStyleCollection c = new TableStyleCollection();
			foreach (ElementStyle row in GetRowHeights(properties))
			{
				c.Styles.Add(row);
			}
			value = c;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (value is TableStyleCollection)
			{
				// The count check is skipped while the element is being serialized.
				if (propertyBag.GetPropertyValue<bool>("PatternInstanceElementIsSerializing"))
					return true;

				TableStyleCollection rows = (TableStyleCollection)value;
				// The count must match exactly, so three styles for a four-row table are invalid.
				return rows.Styles.Count == GetRowCount(propertyBag);
			}
			return false;
		}

		#region IAfterSetValueHandler Members

		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			if (!SuspendAfterSet)
			{
				TableStyleCollection collection = e.Value as TableStyleCollection;
				if (collection != null)
				{
					ElementStyle[] array = collection.Styles.ToArray();
					int index = 0;
					// Positional: style i goes to row i, and rows past the end of the collection
					// keep their current height.
					foreach (PatternInstanceElement rowElement in GetRowsAsElement(properties))
					{
						if (array.Length > index)
						{
							rowElement.Attributes.SetPropertyValue("rowHeight", array[index++]);
						}
					}
					// Without the flag, this reset would enter OnAfterResetValueHandler and reset
					// every row height that was just copied.
					try
					{
						SuspendAfterSet = true;
						properties.ResetProperty("rowsStyle");
					}
					finally
					{
						// The finally block clears the flag even if the reset throws, so later
						// changes are still handled.
						SuspendAfterSet = false;
					}
				}
			}
		}

		/// <summary>
		/// Resetting the table value also resets every row's own height, so both fall back to their
		/// defaults.
		/// </summary>
		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			if (!SuspendAfterSet)
			{
				foreach (PatternInstanceElement rowElement in GetRowsAsElement(properties))
				{
					rowElement.Attributes.ResetProperty("rowHeight");
				}
			}
		}
		#endregion

		/// <summary>
		/// The table element's children are taken as its rows; the result is empty when the bag is
		/// not a PropertyManager.
		/// </summary>
		private static IEnumerable<PatternInstanceElement> GetRowsAsElement(IPropertyBag properties)
		{
			PropertyManager mng = properties as PropertyManager;
			if (mng != null)
			{
				var rows = mng.Owner as PatternInstanceElementAttributes;
				PatternInstanceElement tableElement = rows.Element;
				return tableElement.Children;
			}
			return Enumerable.Empty<PatternInstanceElement>();
		}

		public static IEnumerable<ElementStyle> GetRowHeights(IPropertyBag properties)
		{
			PropertyManager mng = properties as PropertyManager;
			if (mng != null)
			{
				var rows = mng.Owner as PatternInstanceElementAttributes;
				PatternInstanceElement tableElement = rows.Element;
				return GetRowHeights(tableElement);
			}
			return Enumerable.Empty<ElementStyle>();
		}

		/// <summary>
		/// Lazy: each row's "rowHeight" is read only when enumerated, in child order.
		/// </summary>
		public static IEnumerable<ElementStyle> GetRowHeights(PatternInstanceElement tableElement)
		{
			foreach (PatternInstanceElement rowElement in tableElement.Children)
			{
				yield return rowElement.Attributes.GetPropertyValue<ElementStyle>("rowHeight");
			}
		}
		/// <summary>
		/// Returns 0 when the bag is not a PropertyManager.
		/// </summary>
		private static int GetRowCount(IPropertyBag properties)
		{
			PropertyManager mng = properties as PropertyManager;
			int rowCount = 0;
			if (mng != null)
			{
				var rows = mng.Owner as PatternInstanceElementAttributes;
				PatternInstanceElement tableElement = rows.Element;
				rowCount = tableElement.Children.Count;
			}
			return rowCount;
		}
	}
}
