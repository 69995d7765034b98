/*
 * Supplies the default "rowHeight" of a table row. It first copies the height of the matching row
 * in the base control, but only when both tables have the same number of rows. Otherwise it
 * chooses one of three results from the layout that holds the table and the section-type content
 * it contains: an equal percentage share, a full 100 percent, or the tallest pixel height of an
 * inner table. Row counts are read from the row's parent element, so the resolver works on the
 * row's own property bag.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Collections;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class RowHeightResolvers : IDefaultResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			int rowCount = GetRowCount(properties);
			IPropertyBag baseProperty = LayoutReferenceHelper.GetBaseControlProperties(properties);
			if(baseProperty != null)
			{
				int baseRowCount = GetRowCount(baseProperty);
				// Copying only when the counts match keeps row i of this table paired with row i
				// of the base control.
				if(baseRowCount == rowCount)
				{
					value = baseProperty.GetPropertyValue("rowHeight");
					return true;
				}
			}
			var rows = ((PropertyManager)properties).Owner as PatternInstanceElementAttributes;
			PatternInstanceElement element = rows.Element;	
			if (TableLayoutHelper.GetTableParent(element) == "LayoutGrid")
			{
				// Integer division: with three rows each row gets 33 percent, not 33.33.
				value = new ElementStyle() { Unit = ElementStyleUnit.Percent, Value = 100 / GetRowCount(properties) };
			}
			else if (ContainsSectionContent(element))
			{
				// A row whose cells hold section-type content takes the full height.
				value = ElementStyle.Style100Percent;
			}
			else
			{
				int sectionsCount = SectionsCount(element);
				// With one section or none, the row takes its height from the inner table; with
				// several sections, the height is split evenly across the rows.
				if (sectionsCount <= 1)
				{
					value = GetMaxHeightInnerTable(element);
				}
				else
				{
					value = new ElementStyle() { Unit = ElementStyleUnit.Percent, Value = 100 / GetRowCount(properties) };
				}
			}
			return true;
		}
		/// <summary>
		/// LayoutGrid counts as a section only when its "AutoGrow" is false; the four other listed
		/// layout types always count.
		/// </summary>
		private bool IsSectionType(PatternInstanceElement content)
		{
			string type = content.Type;
			if (type == "LayoutGrid")
			{
				bool autoGrow = content.Attributes.GetPropertyValue<bool>("AutoGrow");
				return !autoGrow;
			}
			return type == "LayoutOneContent" || type == "LayoutAllContent" || type == "LayoutComponent" || type == "LayoutTab";
		}

		private bool ContainsSectionContent(PatternInstanceElement element)
		{
			foreach (PatternInstanceElement tr in element.Children)
			{
				foreach (PatternInstanceElement td in tr.Children)
				{
					if (IsSectionType(td))
						return true;
				}
			}
			return false;
		}

		private int SectionsCount(PatternInstanceElement element)
		{
			// Climbs to the nearest table element, or to the root if there is none, so sections
			// are counted across the whole table and not only in this row.
			while (!LayoutReferenceHelper.IsTableElement(element) && element.Parent != null)
			{
				element = element.Parent;
			}
			int sectionsCount = 0;
			foreach (PatternInstanceElement tr in element.Children)
			{
				foreach (PatternInstanceElement td in tr.Children)
				{
					foreach (PatternInstanceElement content in td.Children)
					{
						if (IsSectionType(content))
						{
							sectionsCount++;
						}
					}
				}
			}
			return sectionsCount;
		}
			
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion

		/// <summary>
		/// Keeps the largest pixel "height" among the inner table elements and ignores other units;
		/// heights of 40px, 50% and 120px give 120px. When no pixel height is found, the platform
		/// default is returned.
		/// </summary>
		private static ElementStyle GetMaxHeightInnerTable(PatternInstanceElement element)
		{
			List<PatternInstanceElement> innerelements = TableLayoutHelper.GetInnerTableElement(element);
			decimal maxInnerRowElements = 0;

			foreach (PatternInstanceElement r in innerelements)
			{
				ElementStyle elemStyle = r.Attributes.GetPropertyValue<ElementStyle>("height");
				if (elemStyle.Unit == ElementStyleUnit.Pixels && elemStyle.Value > maxInnerRowElements)
				{
					maxInnerRowElements = elemStyle.Value;
				}
			}

			if (maxInnerRowElements == 0)
			{
				return ElementStyle.StylePlatformDefault;
			}
			else
			{
				return new ElementStyle() { Unit = ElementStyleUnit.Pixels, Value = maxInnerRowElements };
			}
		}

		/// <summary>
		/// Accepts either a PropertyManager whose owner is the element attributes or the attributes
		/// themselves, and counts the children of the row's parent. It falls back to 1 when neither
		/// cast works or the row has no parent.
		/// </summary>
		private static int GetRowCount(IPropertyBag properties)
		{
			PatternInstanceElementAttributes rows;
			PropertyManager mng = properties as PropertyManager;
			if (mng == null)
			{
				rows = properties as PatternInstanceElementAttributes;
			}
			else
			{
				rows = mng.Owner as PatternInstanceElementAttributes;
			}
			if (rows != null)
			{
				PatternInstanceElement tablePatternElement = rows.Element.Parent;
				if (tablePatternElement != null)
				{
					return tablePatternElement.Children.Count;
				}
			}
			return 1;
		}
	}
}
