/*
 * Supplies and checks a table's "height". Tables inside a List or Detail default to 100 percent.
 * Other tables pass the rows' "rowHeight" values, read in order through RowStyleResolvers, to
 * GetTableHeight. IsValid accepts a pixel height only when it agrees with the total of the pixel
 * rows.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class TableHeightResolvers : IDefaultResolver, IValidResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			var rows = ((PropertyManager)properties).Owner as PatternInstanceElementAttributes;
			PatternInstanceElement element = rows.Element;
			string tableParent = TableLayoutHelper.GetTableParent(element);

			if (tableParent == "List" ||
				tableParent == "Detail")
			{
				value = ElementStyle.Style100Percent;
				return true;
			}
			
			value = GetTableHeight(RowStyleResolvers.GetRowHeights(properties), null, false);
			return true;
		}

		/// <summary>
		/// Sums the pixel rows. Platform-default rows, and percent rows when noPercentages is set,
		/// use the value at the same index in heightPlatformDefaults when it is nonzero. For
		/// example, a 40px row followed by a platform-default row with defaults {0, 30} gives 70px.
		/// </summary>
		public static ElementStyle GetTableHeight(IEnumerable<ElementStyle> rowHeights, int[] heightPlatformDefaults, bool noPercentages)
		{
			decimal height = 0;
			int index = 0;
			bool platformDefaultPart = false;

			foreach (var row in rowHeights)
			{
				if (row.Unit == ElementStyleUnit.PlatformDefault
					|| (noPercentages && row.Unit == ElementStyleUnit.Percent))
				{
					if (heightPlatformDefaults == null || index >= heightPlatformDefaults.Length || heightPlatformDefaults[index] == 0)
					{
						platformDefaultPart = true;
					}
					else
					{
						height += heightPlatformDefaults[index];
					}
				}
				else if (row.Unit == ElementStyleUnit.Pixels)
				{
					height += row.Value;
				}
				else if (row.Value > 0)
				{
					return ElementStyle.Style100Percent;
				}
				index++;
			}
			// A single platform-default row with no known height makes the whole table platform
			// default, even when other rows are in pixels.
			if (platformDefaultPart)
			{
				return ElementStyle.StylePlatformDefault;
			}
			// No rows, or only zero-sized ones, give 100 percent.
			if (height == 0)
			{
				return ElementStyle.Style100Percent;
			}
			else
			{
				return new ElementStyle() { Unit = ElementStyleUnit.Pixels, Value = height };
			}
		}

		#endregion

		#region IDependentResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			var rows = ((PropertyManager)propertyBag).Owner as PatternInstanceElementAttributes;
			PatternInstanceElement element = rows.Element;
			string tableParent = TableLayoutHelper.GetTableParent(element);
			// Inside a LayoutGrid any value is accepted.
			if (tableParent == "LayoutGrid")
			{
				return true;
			}
			if (value is ElementStyle)
			{
				ElementStyle height = (ElementStyle)value;
				if(height.Unit == ElementStyleUnit.Percent || height.Unit == ElementStyleUnit.PlatformDefault)
					return true;

			
				decimal PixelsTotal = 0;
				bool isThereAnyPctRow = false;
				foreach (ElementStyle row in RowStyleResolvers.GetRowHeights(propertyBag))
				{
					if (row.Unit == ElementStyleUnit.Pixels)
					{
						PixelsTotal += row.Value;
					}
					else
					{
						isThereAnyPctRow = true;
					}
				}
				// With pixel rows of 40 and 60, only 100 is valid. If a non-pixel row is also
				// present, any height of 100 or more is valid, which leaves room for that row.
				if ((height.Value >= PixelsTotal && isThereAnyPctRow != false) || height.Value == PixelsTotal) return true;
			}
			return false;
		}

		#endregion
	}
}
