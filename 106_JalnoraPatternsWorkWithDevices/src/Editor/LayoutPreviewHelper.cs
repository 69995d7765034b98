/*
 * Builds a Windows Forms preview of a layout tree of pattern instance elements, then sizes its
 * tables in pixels. GetControl picks a creator from the element's Type string. The table, group,
 * grid and tab creators call back into GetControl or CreateTableControl for nested elements, so
 * one call renders a whole subtree. Each table is created with AutoSize rows and columns and keeps
 * its element in Tag. A later UpdateTableSizes call reads that Tag to turn the width, height and
 * column and row styles into absolute sizes, recursing into nested tables, so sizing has to follow
 * creation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Translations;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Properties;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Common.Exceptions;
using Jalnora.Patterns.WorkWithDevices.Custom;
using System.Collections;
using Jalnora.Common.Controls;
using System.Drawing;
using CaldaTro.Common;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class LayoutPreviewHelper
	{
        /// <summary>
        /// Returns null for an unrecognised Type, and also when a creator throws, since the
        /// exception is logged rather than rethrown. A null element gives an empty one-cell table
        /// instead of null. Callers skip null results, so a failing nested element leaves a gap
        /// rather than aborting the whole preview. The actions element is only read by action
        /// items, which look up actions by name, and tooltip may be null throughout.
        /// </summary>
        public static Control GetControl(PatternInstanceElement element, PatternInstanceElement actions, ToolTip tooltip)
        {
            try
            {
                if (element == null)
                {
                    return CreateEmptyTableControl();
                }

                if (element.Type == "LayoutTable")
                {
                    return CreateTableControl(element, actions, tooltip);
                }
                else if (element.Type == "LayoutDataItem")
                {
                    return CreateDataItemControl(element, tooltip);
                }
                else if (element.Type == "LayoutTextblock")
                {
                    return CreateTextblockControl(element);
                }
                else if (element.Type == "LayoutImage")
                {
                    return CreateImageControl(element, tooltip);
                }
                else if (element.Type == "LayoutOneContent")
                {
                    return CreateOneContentControl(element);
                }
                else if (element.Type == "LayoutAllContent")
                {
                    return CreateAllContentControl(element);
                }
                else if (element.Type == "LayoutGroup")
                {
                    return CreateGroupControl(element, actions, tooltip);
                }
                else if (element.Type == "LayoutActionItem")
                {
                    return CreateActionItemControl(element, actions, tooltip);
                }
                else if (element.Type == "LayoutGrid")
                {
                    return CreateGridControl(element, actions, tooltip);
                }
                else if (element.Type == "LayoutTab")
                {
                    return CreateTabControl(element, actions, tooltip);
                }
                else if (element.Type == "LayoutUCItem")
                {
                    return CreateUserControlControl(element);
                }
            }
            catch (Exception e)
            {
                ExceptionManager.LogException(e);
            }
            return null;
        }

        /// <summary>
        /// The empty table has one AutoSize column and one AutoSize row and no Tag, so
        /// UpdateTableSizes later gives it its fixed fallback size of 320 by 64.
        /// </summary>
        private static Control CreateEmptyTableControl()
        {
            TableLayoutPanel tableControl = new TableLayoutPanel();
            tableControl.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableControl.ColumnCount = tableControl.ColumnStyles.Count;

            tableControl.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableControl.RowCount = tableControl.RowStyles.Count;

            return tableControl;
        }

		/// <summary>
		/// The column of each cell comes from PatternTableHelper's occupied matrix, which gets a
		/// new row per table child and the spans of every cell, rather than from the cell's
		/// position within its row.
		/// </summary>
		private static TableLayoutPanel CreateTableControl(PatternInstanceElement element, PatternInstanceElement actions, ToolTip tooltip)
        {
			TableLayoutPanel tableControl = new TableLayoutPanel();
			// UpdateTableSizes reads this Tag to find the width, height and style attributes;
			// without it the table would only get the fixed fallback size.
			tableControl.Tag = element;

            TableStyleCollection colStyles = element.Attributes.GetPropertyValue<TableStyleCollection>("columnsStyle");
            TableStyleCollection rowStyles = element.Attributes.GetPropertyValue<TableStyleCollection>("rowsStyle");
            
            // Only the number of styles matters here, and every column starts as AutoSize.
            // UpdateTableSizes later overwrites ColumnStyles by the same indices with absolute
            // widths, so both places must read the same "columnsStyle" attribute.
            for (int i = 0; i < colStyles.Styles.Count; i++)
            {
                tableControl.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            }
            tableControl.ColumnCount = tableControl.ColumnStyles.Count;
			
			for (int i = 0; i < rowStyles.Styles.Count; i++)
            {
                tableControl.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }
            tableControl.RowCount = tableControl.RowStyles.Count;
			
			IList<IList<bool>> occupied = new List<IList<bool>>();

            // Each child of the table element is a row, and the loop index doubles as the row
            // index passed to Controls.Add; the row's children are its cells.
            for (int index = 0; index < element.Children.Count; index++)
            {
                PatternTableHelper.OccupiedMatrix_NewRow(occupied);
                var tr = element.Children[index];
                foreach (PatternInstanceElement cell in tr.Children)
                {
                    int colSpan = cell.Attributes.GetPropertyValue<int>("colSpan");
                    int rowSpan = cell.Attributes.GetPropertyValue<int>("rowSpan");
                    int col = PatternTableHelper.OccupiedMatrix_NextColumn(occupied, colSpan, rowSpan);
                    // Only a cell's first child is rendered. An empty cell still reserves its
                    // span, because the occupied matrix was updated before this check.
                    if (cell.Children.Count > 0)
                    {
                        PatternInstanceElement element2 = cell.Children[0];
                        Control control = GetControl(element2, actions, tooltip);
                        if (control != null)
                        {
                            control.Dock = DockStyle.Fill;

                            tableControl.Controls.Add(control, col, index);
                            tableControl.SetColumnSpan(control, colSpan);
                            tableControl.SetRowSpan(control, rowSpan);
                        }
                    }                    
                }
            }
            return tableControl;
        }

        /// <summary>
        /// Returns null when the data type cannot be resolved, which leaves the cell empty.
        /// Image-typed items show a stock placeholder picture taken from the LabelTextBox resources
        /// rather than real data. Check items show a wrapped CheckBox, and everything else shows a
        /// Label carrying the computed control text.
        /// </summary>
        private static Control CreateDataItemControl(PatternInstanceElement element, ToolTip tooltip)
        {
            ITypedObject dataType = LayoutReferenceHelper.GetDataType(element);
            if (dataType == null)
            {
                return null;
            }


			ControlType controlType = AttributeControl.GetControlType(element, dataType);
            string controlText = AttributeControl.GetControlText(controlType, element, dataType);
            Control control;
            if (controlType == ControlType.Image)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelTextBox));
                control = new PictureBox() { Image = (System.Drawing.Image)(resources.GetObject("Control_PictureBox")), SizeMode = PictureBoxSizeMode.Zoom };
            }
            else
            {
                if (controlType == ControlType.Check)
                {
                    control = new ControlWrapper(new CheckBox() { CheckAlign = System.Drawing.ContentAlignment.TopLeft, TextAlign = System.Drawing.ContentAlignment.TopLeft });
                }
                else
                {
                    control = new Label();
                }
                // WinForms treats a single ampersand as a mnemonic prefix, so "A & B" is doubled
                // to "A && B" to show the ampersand literally.
                control.Text = controlText.Replace("&", "&&");
            }
            
            Control result;
            string labelPosition = element.Attributes.GetPropertyValue<string>("labelPosition");
            // "None" returns the bare control. Any other position wraps the control and a caption
            // label together in a plain Control container.
            if (labelPosition == "None")
            {
                result = control;
            }
            else
            {
                // "Platform Default" resolves to Top for Android layouts and Left otherwise,
                // before the docking side is chosen.
                if (labelPosition == "Platform Default")
                    labelPosition = LabelTextBox.IsAndroidLayout(element) ? "Top" : "Left";

                Label label = new Label();
                string labelCaption = element.Attributes.GetPropertyValue<string>("labelCaption");

                // When the translation cache returns null, the raw caption attribute is shown
                // as-is.
                label.Text = TranslationCache.GetTranslationFor(element.Instance.KB, labelCaption) ?? labelCaption;
                label.AutoSize = true;
                label.Dock = GetDockFromLabelPosition(labelPosition);

                // The label is added after the control. WinForms docks from the end of the
                // Controls collection first, so the label claims its edge before the Fill-docked
                // control takes the rest.
                Control wrappedControl = new Control();
                wrappedControl.Controls.Add(control);
                wrappedControl.Controls.Add(label);

                control.Dock = DockStyle.Fill;
                result = wrappedControl;
            }

            // When a caption label is present, the tooltip goes on the wrapper, and its text is
            // the control text, not the caption.
            if (tooltip != null) tooltip.SetToolTip(result, controlText);

            return result;
        }

        /// <summary>
        /// Any unrecognised value, including null or "Platform Default" left unresolved, falls back
        /// to Left.
        /// </summary>
        private static DockStyle GetDockFromLabelPosition(string labelPosition)
        {
            switch (labelPosition)
            {
                case "Left":
                    return DockStyle.Left;
                case "Right":
                    return DockStyle.Right;
                case "Top":
                    return DockStyle.Top;
                case "Bottom":
                    return DockStyle.Bottom;
            }

            return DockStyle.Left;
        }

        private static Control CreateUserControlControl(PatternInstanceElement element)
        {
            UserControlBox tb = new SDUserControlBox();
            tb.LoadItem(element);
            return tb;
        }

        private static Control CreateTextblockControl(PatternInstanceElement element)
        {
            string text = element.Attributes.GetPropertyValue<string>("caption");
            return new Label() { Text = TranslationCache.GetTranslationFor(element.Instance.KB, text) ?? text };
        }

        /// <summary>
        /// A picture is shown only when the "image" attribute is an Image whose default reference
        /// holds an image. Otherwise a label shows "&lt;image: Name&gt;", or just "&lt;image&gt;"
        /// when the attribute is not an Image. The tooltip carries the same text in both cases.
        /// </summary>
        private static Control CreateImageControl(PatternInstanceElement element, ToolTip tooltip)
        {
            object _image = element.Attributes.GetPropertyValue("image");
            CaldaTro.Common.Objects.Image typedImage = _image as CaldaTro.Common.Objects.Image;
			string imageName = typedImage != null ? "<image: " + typedImage.Name + ">" : "<image>";

            if (typedImage != null && typedImage.DefaultImageReference.Image != null)
            {
                System.Drawing.Image image = typedImage.DefaultImageReference.Image.GetImage().Image;
                PictureBox pictureBox = new PictureBox();
                pictureBox.Image = image;
                pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                if (tooltip != null) tooltip.SetToolTip(pictureBox, imageName);

                return pictureBox;
            }
            else
            {
                Label label = new Label();
                label.Text = imageName;
                if (tooltip != null) tooltip.SetToolTip(label, imageName);
                return label;
            }
        }

        private static Control CreateOneContentControl(PatternInstanceElement element)
        {
            return new Label() { Text = OneContentBox.GetText(element) };
        }

        private static Control CreateAllContentControl(PatternInstanceElement element)
        {
            return new Label() { Text = AllContentBox.GetText(element) };
        }

        /// <summary>
        /// Only the first child is previewed, filling the group box; the caption is translated with
        /// the same null fallback as text blocks.
        /// </summary>
        private static Control CreateGroupControl(PatternInstanceElement element, PatternInstanceElement actions, ToolTip tooltip)
        {
            string text = element.Attributes.GetPropertyValue<string>("caption");
            GroupBox tb = new GroupBox();
            tb.Text = TranslationCache.GetTranslationFor(element.Instance.KB, text) ?? text;

            if (element.Children.Count > 0)
            {
                Control preview = GetControl(element.Children[0], actions, tooltip);
                if (preview != null)
                {
                    preview.Dock = DockStyle.Fill;
                    tb.Controls.Add(preview);
                }
            }
            return tb;
        }

        /// <summary>
        /// Searches the actions element's children for the first whose "name" equals the item's
        /// "actionElement", and stops at that match. A match with a usable image becomes a
        /// PictureBox. A match without one uses its caption, or its name when the caption is null
        /// or empty. With no actions or no match, the button shows the action name itself. The
        /// tooltip always shows the action name.
        /// </summary>
        private static Control CreateActionItemControl(PatternInstanceElement element, PatternInstanceElement actions, ToolTip tooltip)
        {
            string actionName = element.Attributes.GetPropertyValue<string>("actionElement");
            string text = actionName;
            if (actions != null)
            {
                foreach (PatternInstanceElement childAction in actions.Children)
                {
                    string childActionName = childAction.Attributes.GetPropertyValue<string>("name");
                    if (childActionName == actionName)
                    {
                        object _childActionImage = childAction.Attributes.GetPropertyValue("image");
                        CaldaTro.Common.Objects.Image typedChildActionImage = _childActionImage as CaldaTro.Common.Objects.Image;
                        if (typedChildActionImage != null && typedChildActionImage.DefaultImageReference.Image != null)
                        {
                            System.Drawing.Image image = typedChildActionImage.DefaultImageReference.Image.GetImage().Image;
                            PictureBox pictureBox = new PictureBox();
                            pictureBox.Image = image;
                            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                            if (tooltip != null) tooltip.SetToolTip(pictureBox, actionName);

                            return pictureBox;
                        }

                        // For example, a matching action with an empty caption leaves text empty
                        // here, so the next lines replace it with the action's name.
                        text = childAction.Attributes.GetPropertyValue<string>("caption");
                        if (!string.IsNullOrEmpty(text))
                            break;
                        
                        text = childActionName;
                        break;
                    }
                }
            }
            Button tb = new Button();
            tb.Text = TranslationCache.GetTranslationFor(element.Instance.KB, text) ?? text;
            if (tooltip != null) tooltip.SetToolTip(tb, actionName);
            return tb;
        }

        /// <summary>
        /// Builds three separate tables from the first child and docks each at Top in one
        /// container, so the preview shows three stacked copies. With no children, an empty,
        /// undocked Control is returned.
        /// </summary>
        private static Control CreateGridControl(PatternInstanceElement element, PatternInstanceElement actions, ToolTip tooltip)
        {
            Control control = new Control();
            if (element.Children.Count > 0)
            {
                TableLayoutPanel ctrl = CreateTableControl(element.Children[0], actions, tooltip);
                ctrl.Dock = DockStyle.Top;
                control.Controls.Add(ctrl);

                ctrl = CreateTableControl(element.Children[0], actions, tooltip);
                ctrl.Dock = DockStyle.Top;
                control.Controls.Add(ctrl);

                ctrl = CreateTableControl(element.Children[0], actions, tooltip);
                ctrl.Dock = DockStyle.Top;
                control.Controls.Add(ctrl);

                control.Dock = DockStyle.Fill;
            }
            return control;
        }

        /// <summary>
        /// Each child becomes one tab page set up by Tab.LoadTabItem. When the child has children,
        /// its first child is built as a table and handed to Tab.InitTab; pages without children
        /// stay empty.
        /// </summary>
        private static Control CreateTabControl(PatternInstanceElement element, PatternInstanceElement actions, ToolTip tooltip)
        {
            TabControl tb = new TabControl();
            foreach (PatternInstanceElement tab in element.Children)
            {
                TabPage page = new TabPage();
                Tab.LoadTabItem(page, tab);
                tb.TabPages.Add(page);
                if (tab.Children.Count > 0)
                {
                    PatternInstanceElement table = tab.Children[0];
                    var ctrl = CreateTableControl(table, actions, tooltip);
                    Tab.InitTab(page, ctrl);
                }
            }
            return tb;
        }

        /// <summary>
        /// Sizes this table from its Tag, then gives every child placed inside the declared rows
        /// and columns the size of its single cell. That size is one column width and one row
        /// height, so spans are ignored, and float widths are truncated to int. Nested tables then
        /// resolve their percentages against that cell.
        /// </summary>
        public static void UpdateTableSizes(TableLayoutPanel tableControl, Size size, decimal pixelPerDipX, decimal pixelPerDipY, LayoutConfiguration layoutConfiguration)
        {
            UpdateTableSizes(tableControl, size, pixelPerDipX, pixelPerDipY, null, null, null, null, layoutConfiguration);
            
            foreach (Control c in tableControl.Controls)
            {
                int row = tableControl.GetRow(c);
                int col = tableControl.GetColumn(c);
                // Children whose row or column index has no matching style are left unsized,
                // because indexing the style lists would fail.
                if (row < tableControl.RowStyles.Count && col < tableControl.ColumnStyles.Count)
                {
                    int width = (int)tableControl.ColumnStyles[col].Width;
                    int height = (int)tableControl.RowStyles[row].Height;
                    UpdateControlSizes(c, new Size(width, height), pixelPerDipX, pixelPerDipY, layoutConfiguration);
                }
            }
        }

        /// <summary>
        /// Descends through non-table containers, such as group boxes, wrappers and tab pages,
        /// passing the same cell size down unchanged. It stops at the first table on each branch,
        /// because UpdateTableSizes sizes that table's own children.
        /// </summary>
        private static void UpdateControlSizes(Control c, Size size, decimal pixelPerDipX, decimal pixelPerDipY, LayoutConfiguration layoutConfiguration)
        {
            if (c is TableLayoutPanel)
            {
                UpdateTableSizes((TableLayoutPanel)c, size, pixelPerDipX, pixelPerDipY, layoutConfiguration);
                return;
            }

            foreach (Control child in c.Controls)
            {
                UpdateControlSizes(child, size, pixelPerDipX, pixelPerDipY, layoutConfiguration);
            }
        }

        /// <summary>
        /// Null width, height or style arguments are read from the Tag element's attributes, so a
        /// caller can pass overrides for any of them. The table's ColumnStyles and RowStyles must
        /// already hold at least as many entries as the style collections used.
        /// </summary>
        public static void UpdateTableSizes(TableLayoutPanel tableControl, Size size, decimal pixelPerDipX, decimal pixelPerDipY, ElementStyle width, ElementStyle height, TableStyleCollection colStyles, TableStyleCollection rowStyles, LayoutConfiguration layoutConfiguration)
        {
			// A Fill-docked table would ignore the Width and Height set below. Docking is
			// therefore dropped, and the table is kept where Fill had placed it.
			if (tableControl.Dock == DockStyle.Fill)
			{
				Point location = tableControl.Location;
				tableControl.Dock = DockStyle.None;
				tableControl.Location = location;
			}
			
            PatternInstanceElement element = tableControl.Tag as PatternInstanceElement;
            // Tables without an element in Tag, such as the empty table, get a fixed 320 by 64
            // size and no per-column sizing.
            if (element == null)
            {
                tableControl.Width = 320;
                tableControl.Height = 64;
                return;                
            }

            if (width == null)
                width = element.Attributes.GetPropertyValue<ElementStyle>("width");
            if (height == null)
                height = element.Attributes.GetPropertyValue<ElementStyle>("height");
            if (colStyles == null)
                colStyles = element.Attributes.GetPropertyValue<TableStyleCollection>("columnsStyle");
            if (rowStyles == null)
                rowStyles = element.Attributes.GetPropertyValue<TableStyleCollection>("rowsStyle");

            // A percent width is a share of the available size: 50% of 240 gives 120. Every other
            // unit is treated as dips, so 100 at 1.5 pixels per dip gives 150.
            if (width.Unit == ElementStyleUnit.Percent)
            {
                tableControl.Width = (int)((size.Width * width.Value) / 100);
            }
            else
            {
                tableControl.Width = (int)(width.Value * pixelPerDipX);
            }

            // Columns receive no platform defaults, so a PlatformDefault column is sized like any
            // unit other than Dip or Percent and ends up 0.
            int[] sizeResult = GetSizes(pixelPerDipX, tableControl.Width, colStyles.Styles, null);
            for (int i = 0; i < colStyles.Styles.Count; i++)
            {
				tableControl.ColumnStyles[i].SizeType = SizeType.Absolute;
				tableControl.ColumnStyles[i].Width = sizeResult[i];
            }

            // These defaults serve twice: once to resolve a PlatformDefault table height, and once
            // to size PlatformDefault rows in GetSizes.
            int[] platformDefaultRowSizes = layoutConfiguration.GetRowHeightPlatformDefaults(element);

            // A PlatformDefault table height is replaced by one computed from the row heights and
            // defaults. The result then goes through the percent-or-dip branch below like any
            // other height.
            if (height.Unit == ElementStyleUnit.PlatformDefault)
            {
                IEnumerable<ElementStyle> rowHeights = RowStyleResolvers.GetRowHeights(element);
                height = TableHeightResolvers.GetTableHeight(rowHeights, platformDefaultRowSizes, layoutConfiguration.Config_NoPercentages(element));
            }

            if (height.Unit == ElementStyleUnit.Percent)
            {
                tableControl.Height = (int)((size.Height * height.Value) / 100);
            }
            else
            {
                tableControl.Height = (int)(height.Value * pixelPerDipY);
            }

            int[] sizeHeightResult = GetSizes(pixelPerDipY, tableControl.Height, rowStyles.Styles, platformDefaultRowSizes);
            for (int i = 0; i < rowStyles.Styles.Count; i++)
            {
				tableControl.RowStyles[i].SizeType = SizeType.Absolute;
                tableControl.RowStyles[i].Height = sizeHeightResult[i];
            }
        }        

        /// <summary>
        /// In the first pass, Dip entries and PlatformDefault entries that have a matching default
        /// take fixed pixels out of the remaining space. In the second pass, Percent entries share
        /// what is left, so percentages apply to the leftover and not to the total. Any other entry
        /// stays 0. Example at 1 pixel per dip with 240 pixels and styles Dip 40, Percent 50,
        /// Percent 50: 40 is taken, 200 remains, each percent gets 100, and the final pass gives
        /// 39, 99, 99.
        /// </summary>
        private static int[] GetSizes(decimal pixelPerDip, int remaining, List<ElementStyle> styles, int[] platformDefaults)
        {
            int[] result = new int[styles.Count];
            for (int i = 0; i < styles.Count; i++)
            {
                if (styles[i].Unit == ElementStyleUnit.Dip)
                {
                    result[i] = (int)(styles[i].Value * pixelPerDip);
                    remaining -= result[i];
                }
                else if (styles[i].Unit == ElementStyleUnit.PlatformDefault && platformDefaults != null && i < platformDefaults.Length)
                {
                    result[i] = (int)(platformDefaults[i] * pixelPerDip);
                    remaining -= result[i];
                }
            }
            // When fixed sizes exceed the total, remaining is clamped to zero. Percent entries
            // then keep 0 instead of becoming negative.
            if (remaining < 0) remaining = 0;

            if (remaining > 0)
            {
                for (int i = 0; i < styles.Count; i++)
                {
                    if (styles[i].Unit == ElementStyleUnit.Percent)
                    {
                        result[i] = (int)Math.Round((styles[i].Value * remaining) / 100);
                    }
                }
            }

            //Don't allow a 100% size for one column/row, or sometimes the neighbour will disappear
            //  (seems to be a WF limitation)
            for (int i = 0; i < styles.Count; i++)
            {
                // Zero sizes are skipped, so no entry can drop below zero.
                if (result[i] > 0) result[i]--;
            }

            return result;        
        }
	}
}
