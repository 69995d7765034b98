/*
 * Keeps a table's per-column width styles in step with the layout's column count. GetDefaultValue
 * reuses the base control's styles when both have the same column count; otherwise it builds or
 * resizes a collection and rebalances its percentages with FixPercentages. After a user edit,
 * OnAfterSetValueHandler rebalances against the previous value and writes the result back.
 * SuspendAfterSet makes it ignore the nested callback that this write triggers.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using CaldaTro.Common.CustomTypes;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Helpers;
namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class ColumnStyleResolvers : IDefaultResolver, IValidResolver, IResolver, IAfterSetValueHandler
	{
		/// <summary>
		/// True only during the write-back in OnAfterSetValueHandler. It is an instance field, so
		/// every bag served by this resolver instance shares it.
		/// </summary>
		private bool SuspendAfterSet;

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			int colCount = GetColCount(properties);
			IPropertyBag baseControlProperties = LayoutReferenceHelper.GetBaseControlProperties(properties);			
			if (baseControlProperties != null)
            {
				int colCountBase = GetColCount(baseControlProperties);
				// A base control with a different column count is ignored, and a collection is
				// derived for this control instead.
				if (colCountBase == colCount)
                {
					value = baseControlProperties.GetPropertyValue("columnsStyle");
					return true;
				}				
			}
			
			TableStyleCollection tableStyleCollection = null;
			PropertyManager propertyManager = properties as PropertyManager;
			if (propertyManager != null)
			{
				// When the manager's Bag already holds a collection, it is resized in place below
				// rather than rebuilt.
				tableStyleCollection = propertyManager.Bag.GetPropertyValue<TableStyleCollection>("columnsStyle");
			}
			if (tableStyleCollection == null)
			{
				tableStyleCollection = new TableStyleCollection();
				decimal percentSum = 0m;
				// A fresh collection is split evenly, and the last column takes the remainder. For
				// example, 3 columns give 33, 33 and 34, because the integer division truncates
				// 100/3. A column count of 0 yields an empty collection.
				for (int i = 0; i < colCount; i++)
				{
					ElementStyle elementStyle = new ElementStyle();
					elementStyle.Unit = ElementStyleUnit.Percent;
					if (i + 1 < colCount)
					{
						elementStyle.Value = (decimal)(100 / colCount);
						percentSum += elementStyle.Value;
					}
					else
					{
						elementStyle.Value = 100m - percentSum;
					}
					tableStyleCollection.Styles.Add(elementStyle);
				}
			}
			else
			{
				if (tableStyleCollection.Styles.Count > colCount)
				{
					// Extra styles are cut from the end, keeping the first colCount columns.
					int index = colCount;
					tableStyleCollection.Styles.RemoveRange(index, tableStyleCollection.Styles.Count - colCount);
				}
				else if (tableStyleCollection.Styles.Count < colCount)
				{
					int percentCount = 0;
					foreach (ElementStyle current in tableStyleCollection.Styles)
					{
						if (current.Unit == ElementStyleUnit.Percent)
						{
							percentCount++;
						}
					}
					// Each added column gets its own style instance, and its value is only a first guess
					// that FixPercentages rescales. For example, 2 existing percent columns make
					// new columns start at 50.
					int newColValue = (percentCount == 0) ? 100 : (100 / percentCount);
					ElementStyle item = new ElementStyle
					{
						Unit = ElementStyleUnit.Percent,
						Value = (decimal)newColValue
					};
					while (tableStyleCollection.Styles.Count < colCount)
					{
						tableStyleCollection.Styles.Add(new ElementStyle { Unit = item.Unit, Value = item.Value });
					}
				}
				// Passing no old columns makes every percent column count as unchanged, so all of
				// them are scaled to total 100.
				this.FixPercentages(tableStyleCollection.Styles, null);
			}
			value = tableStyleCollection;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Any value that is not a TableStyleCollection is invalid. While the element is
			// serializing, the column count is not checked.
			return value is TableStyleCollection && ((propertyBag.GetPropertyValue<bool>("PatternInstanceElementIsSerializing") || ((TableStyleCollection)value).Styles.Count == ColumnStyleResolvers.GetColCount(propertyBag)));
		}

		/// <summary>
		/// Rebalances percent columns so they total 100. A column whose percent value differs from
		/// its old counterpart counts as changed and keeps its value, clamped to what is left. The
		/// other percent columns are scaled to fill the rest. Dip and platform-default columns are
		/// skipped. Returns false when nothing was adjusted.
		/// </summary>
		private bool FixPercentages(List<ElementStyle> newCols, List<ElementStyle> oldCols)
		{
			List<ElementStyle> unchangedCols = new List<ElementStyle>();
			ElementStyle lastChanged = null;
			decimal remaining = 100m;
			decimal unchangedTotal = 0m;
			for (int i = 0; i < newCols.Count; i++)
			{
				if (newCols[i].Unit == ElementStyleUnit.Percent)
				{
					if (oldCols != null && oldCols.Count > i && oldCols[i].Unit == ElementStyleUnit.Percent && oldCols[i].Value != newCols[i].Value)
					{
						// Clamping example: with 30 left and a changed value of 50, the column
						// becomes 30 and nothing remains for later columns.
						if (newCols[i].Value > remaining)
						{
							newCols[i].Value = remaining;
							remaining = 0m;
						}
						else
						{
							remaining -= newCols[i].Value;
						}
						lastChanged = newCols[i];
					}
					else
					{
						unchangedCols.Add(newCols[i]);
						unchangedTotal += newCols[i].Value;
					}
				}
			}
			// If no changed column consumed anything, and the unchanged columns already total 100
			// or are all zero, the list is left as is.
			if ((unchangedTotal == remaining || unchangedTotal == 0m) && remaining >= 100m)
			{
				return false;
			}
			if (unchangedCols.Count == 0)
			{
				// Every percent column changed, so any leftover goes to the last changed one.
				if (lastChanged != null && remaining > 0m)
				{
					lastChanged.Value += remaining;
				}
			}
			else if (unchangedTotal == 0m)
			{
				// All unchanged columns are zero, so they share the remainder evenly. For example,
				// 60 over 3 columns gives 20, 20 and 20, and the last column absorbs any rounding.
				decimal evenShare = Math.Round(remaining / (decimal)unchangedCols.Count);
				decimal assigned = 0m;
				for (int j = 0; j < unchangedCols.Count; j++)
				{
					if (j + 1 >= unchangedCols.Count)
					{
						unchangedCols[j].Value = remaining - assigned;
					}
					else
					{
						unchangedCols[j].Value = evenShare;
						assigned += unchangedCols[j].Value;
					}
				}
			}
			else
			{
				// Proportional scaling example: unchanged values 30 and 20 with 80 left give a
				// scale of 1.6. The first becomes 48, and the last gets 80 - 48 = 32.
				decimal scale = remaining / unchangedTotal;
				decimal assigned = 0m;
				for (int k = 0; k < unchangedCols.Count; k++)
				{
					if (k + 1 >= unchangedCols.Count)
					{
						unchangedCols[k].Value = remaining - assigned;
					}
					else
					{
						unchangedCols[k].Value = Math.Round(unchangedCols[k].Value * scale);
						assigned += unchangedCols[k].Value;
					}
				}
			}
			return true;
		}

		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			if (this.SuspendAfterSet)
			{
				return;
			}
			TableStyleCollection tableStyleCollection = e.Value as TableStyleCollection;
			if (tableStyleCollection != null)
			{
				List<ElementStyle> styles = tableStyleCollection.Styles;
				TableStyleCollection tableStyleCollection2 = e.OldValue as TableStyleCollection;
				List<ElementStyle> oldCols = (tableStyleCollection2 == null) ? null : tableStyleCollection2.Styles;
				// Writes back only when percentages were adjusted. The finally block clears the
				// flag even if the set throws.
				if (this.FixPercentages(styles, oldCols))
				{
					try
					{
						this.SuspendAfterSet = true;
						properties.SetPropertyValue("columnsStyle", tableStyleCollection);
					}
					finally
					{
						this.SuspendAfterSet = false;
					}
				}
			}
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}

		/// <summary>
		/// Reads the column count from the cache first. On a miss it builds a LayoutMatrix for the
		/// owning element and caches the result. A bag with no element attributes gives 0, and
		/// nothing is cached.
		/// </summary>
		private static int GetColCount(IPropertyBag properties)
		{
			int result;
			if (ScopedValuesCache.TryGetValue<int>(properties, "ColumnCount", out result))
			{
				return result;
			}
			PropertyManager propertyManager = properties as PropertyManager;
			PatternInstanceElementAttributes patternInstanceElementAttributes;
			if (propertyManager == null)
			{
				patternInstanceElementAttributes = (properties as PatternInstanceElementAttributes);
			}
			else
			{
				patternInstanceElementAttributes = (propertyManager.Owner as PatternInstanceElementAttributes);
			}
			if (patternInstanceElementAttributes == null)
			{
				return 0;
			}
			PatternInstanceElement element = patternInstanceElementAttributes.Element;
			result = new LayoutMatrix(element).Columns;
			ScopedValuesCache.SetValue(properties, "ColumnCount", result);

			return result;
		}
	}

	/// <summary>
	/// Modal editor for row or column styles that works on a clone, so cancelling leaves the
	/// original collection unchanged. The property name rowsStyle selects row and height labels;
	/// any other name selects column and width.
	/// </summary>
	public class ColumnStyleUITypeEditor : System.Drawing.Design.UITypeEditor
    {
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// An empty collection is returned as is, without opening the dialog.
			if ((value as TableStyleCollection).Styles.Count == 0)
			{
				return value;
			}
			TableStyleCollection tableStyleCollection = (value as TableStyleCollection).Clone();
			bool useRowStyles = context.PropertyDescriptor.Name == "rowsStyle";
			using (System.Windows.Forms.Form form = new ElementStylesEditor(tableStyleCollection.Styles, CaldaTro.UI.Resources.ResourcesHelper.GetString(context.PropertyDescriptor.DisplayName), useRowStyles ? CaldaTro.UI.Resources.Strings.Row : CaldaTro.UI.Resources.Strings.Column, useRowStyles ? CaldaTro.UI.Resources.Strings.Height : CaldaTro.UI.Resources.Strings.Width, useRowStyles))
			{
				if (form.ShowDialog(Architecture.UI.Framework.Services.UIServices.Environment.MainWindow) == System.Windows.Forms.DialogResult.OK)
				{
					return tableStyleCollection;
				}
				return value;
			}
		}

		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			return System.Drawing.Design.UITypeEditorEditStyle.Modal;
		}
	}
}
