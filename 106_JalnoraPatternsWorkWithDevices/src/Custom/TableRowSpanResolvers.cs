/*
 * Handles a cell's "rowSpan" through the base control resolver. After each set or reset, the
 * containing table's row count is fixed. Valid values are positive integers.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using Jalnora.Packages.Patterns.Editor;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Misc;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resources;
using Jalnora.Packages.Patterns;
using Jalnora.Patterns.WorkWithDevices.Editor;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class TableRowSpanResolvers : BaseControlResolver, IValidResolver
	{
		public TableRowSpanResolvers() : base("rowSpan") {}

		/// <summary>
		/// The table is taken to be the cell's grandparent (cell, row, table). Nothing happens when
		/// the bag is not a PropertyManager or the cell has no parent or grandparent.
		/// </summary>
		private void FixRowCount(IPropertyBag properties)
		{
			PropertyManager mng = properties as PropertyManager;
			if (mng != null)
			{
				var cell = mng.Owner as PatternInstanceElementAttributes;
				PatternInstanceElement cellPatternElement = cell.Element;
				if (cellPatternElement.Parent != null)
				{
					if (cellPatternElement.Parent.Parent != null)
					{
						PatternInstanceElement table = cellPatternElement.Parent.Parent;
						PatternTableHelper.FixRowCount(table);
					}
				}
			}
		}

		public override void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			// The base handler runs before the table's row count is fixed.
			base.OnAfterSetValueHandler(properties, e);
			FixRowCount(properties);
		}

		public override void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			base.OnAfterResetValueHandler(properties, e);
			FixRowCount(properties);
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (value == null)
			{
				return false;
			}
			int valueInt;
			// Parses the value's string form, so the integer 2 and the string "2" both pass, while
			// "0", "-1" and "1.5" fail.
			return int.TryParse(value.ToString(), out valueInt) && valueInt > 0;
		}
	}
}
