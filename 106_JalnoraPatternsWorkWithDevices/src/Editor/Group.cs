/*
 * A captioned group box that holds one layout table as its only child and sizes itself around that
 * table's preferred size plus the border and caption space. The constructor measures that space
 * once, and SetGroupSize, run through EnsureInsertPoint, applies it. The caption set by LoadItem
 * gives a lower bound on the width. TableElement returns the first child of the loaded element.
 */
using Jalnora.Common.Helpers.GDI;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using Jalnora.Common;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects.Properties;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using Jalnora.Common.Helpers.Strings;
using CaldaTro.Common.Objects.Translations;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	[Designer(typeof(TableChildControlDesigner))]
	public class Group : GroupBox, ILayoutContainer, ILayoutControl, ILayoutCustomProperties, ILayoutTableContainer
	{
		private const int TEXT_MARGIN = 10;

		private Size m_DeltaSize;

		public Group()
		{
			// A fill-docked placeholder takes the client area, so subtracting its size from the
			// box's size gives the border and caption space. For example, a 200 by 100 box with a
			// 194 by 81 placeholder gives a delta of 6 by 19.
			Control placeHolder = new Control();
			placeHolder.Dock = DockStyle.Fill;
			Controls.Add(placeHolder);
			m_DeltaSize = new Size(this.Width - placeHolder.Width, this.Height - placeHolder.Height);
			Controls.Remove(placeHolder);

			// The minimum leaves room for three text margins, 30 pixels, inside the border in each
			// direction.
			this.MinimumSize = new Size(m_DeltaSize.Width + (3 * TEXT_MARGIN), m_DeltaSize.Height + (3 * TEXT_MARGIN));
		}

		private void SetGroupSize()
		{
			bool changed = false;

			int textWidth = TextWidth;
			if (MainTable == null)
			{
				// Without a table the box is as wide as the caption, and the zero height is raised
				// by the MinimumSize set in the constructor.
				Size = new Size(textWidth, 0);
				changed = true;
			}
			else
			{
				Size preferredSize = MainTable.GetPreferredSize();
				// The caption width bounds the table width from below. For example, a caption
				// measuring 80 gives a TextWidth of 100; with a border width of 6 the table gets
				// at least 94, so the box is 100 wide.
				if (preferredSize.Width < textWidth - m_DeltaSize.Width)
					preferredSize.Width = textWidth - m_DeltaSize.Width;

				if (Width != m_DeltaSize.Width + preferredSize.Width)
				{
					Width = m_DeltaSize.Width + preferredSize.Width;
					changed = true;
				}
				if (Height != m_DeltaSize.Height + preferredSize.Height)
				{
					Height = m_DeltaSize.Height + preferredSize.Height;
					changed = true;
				}
			}
			// Repaints only when a dimension changed; the branch without a table always counts as
			// a change.
			if (changed)
				Invalidate();
		}

		private int TextWidth
		{
			// Caption width plus one TEXT_MARGIN on each side.
			get { return 2 * TEXT_MARGIN + Jalnora.Common.Helpers.GDI.FontMetrics.MeasureString(Font, Text).Width; }
		}

		public void EnsureInsertPoint()
		{
			SetGroupSize();
		}

		public string CellChildName { get { return "group"; } }

		public string CustomAttributeFromValue { get { return null; } }

		public void Initialize(PatternInstanceElement elem)
		{
		}

		public void LoadItem(PatternInstanceElement item)
		{
			Tag = item;
			string caption = item.Attributes.GetPropertyValue<string>("caption");
			// When no translation is found, the raw caption is shown.
			Text = TranslationCache.GetTranslationFor(item.Instance.KB, caption) ?? caption;
		}

		public bool OnControlAdding(KBObject obj)
		{
			return true;
		}

		public void OnParentBackColorChanged(Color color)
		{
			//NOTHING
		}

		public object Properties
		{
			get
			{
				return new ControlProperties(Resources.Strings.GroupType, this);
			}
		}

		/// <summary>
		/// Gets or sets the main table.
		/// </summary>
		/// <value>The main table.</value>
		public ILayoutTable MainTable
		{
			get
			{
				// Only the first child is checked, giving null when there are no children or the
				// first child is not an ILayoutTable.
				if (Controls.Count > 0)
					return Controls[0] as ILayoutTable;

				return null;
			}
			set
			{
				// The value must be a Control; any previous children are removed and the new table
				// fills the client area.
				Control ctrl = (Control)value;
				Controls.Clear();
				Controls.Add(ctrl);
				ctrl.Dock = DockStyle.Fill;
			}
		}

		public PatternInstanceElement TableElement
		{
			get
			{
				PatternInstanceElement group = Tag as PatternInstanceElement;
				// Null until LoadItem has put an element with at least one child in Tag.
				if (group != null && group.Children.Count >= 1)
					return group.Children[0];

				return null;
			}
		}
	}
}
