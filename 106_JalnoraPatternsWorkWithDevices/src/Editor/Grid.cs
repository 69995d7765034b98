/*
 * Hosts a layout table inside a WinForms control, with a bold "GRID" label at the top and the
 * table filling the area beneath it. When the named-layout selector is shown, the control paints a
 * small arrow and the selected layout's name in the top-right corner, using a brush that follows
 * the table's foreground color. LoadItem stores the pattern element in Tag and picks the default
 * named layout. TableElement uses that Tag and the selected name to find the matching table
 * element. Assigning MainTable attaches the table, keeps its colors in sync and resizes it
 * whenever the control's size changes.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.UI.Framework.Editors;
using System.ComponentModel;
using ResourceStrings = Jalnora.Patterns.WorkWithDevices.Resources.Strings;
using Jalnora.Packages.Patterns.Objects;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Common.Properties;
using Jalnora.Common.Controls;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.Strings;
namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	[Designer(typeof(TableChildControlDesigner))]
	public class Grid : UserControl, ILayoutContainer, ILayoutControl, ILayoutCustomProperties, ILayoutTableContainer
	{
		private const int ARROW_TOP = 6, ARROW_HEIGHT = 3, ARROW_BOTTOM = ARROW_TOP + ARROW_HEIGHT;
		private const int ARROW_MARGIN = 26, ARROW_LEFT = 31;
		private const int ARROW_MIDDLE = 29, ARROW_RIGHT = ARROW_MARGIN - 0;
		private const int TEXT_MARGIN = 32;
		private static Font m_NamedLayoutFont = new Font("Arial", 7);
		private Label m_GridText;
		private ILayoutTable m_MainTable;
		private string m_SelectedNamedLayout;
		private PatternInstanceElement m_TableElement;
		private Brush m_Brush;
		private bool m_ShowSelectLayout = true;
		public Grid()
		{
			m_GridText = new Label();
			m_GridText.AutoSize = true;
			m_GridText.Text = "GRID";
			m_GridText.Font = new Font("Arial Black", 8f);
			this.Controls.Add(m_GridText);
			this.AutoSize = true;
			this.Paint += new PaintEventHandler(Grid_Paint);
			this.SizeChanged += new EventHandler(Grid_SizeChanged);
		}
		public string SelectedNamedLayout
		{
			get { return m_SelectedNamedLayout; }
			set { m_SelectedNamedLayout = value; m_TableElement = null; this.Invalidate(); }
		}
		/// <summary>
		/// Copies the table's back color to the control. The label color and the paint brush are
		/// replaced only when the resolved fore color has changed. A new brush is created only
		/// while the selector is shown, so Grid_Paint draws nothing otherwise.
		/// </summary>
		private void SetColors(ILayoutTable table)
		{
			this.BackColor = table.BackColor;
			Color foreColor = LayoutContainerControl.GetForeColor(this);
			if (m_GridText.ForeColor != foreColor)
			{
				m_GridText.ForeColor = foreColor;
				if (m_Brush != null)
					m_Brush.Dispose();

				if (m_ShowSelectLayout)
					m_Brush = new SolidBrush(foreColor);
			}
		}

		private void table_BackColorChanged(object sender, System.EventArgs e)
		{
			ILayoutTable table = sender as ILayoutTable;
			if (table != null)
				SetColors(table);
		}
		/// <summary>
		/// Fills a downward triangle. With the constants it runs from (Width-31, 6) to (Width-26,
		/// 6) to (Width-29, 9). The layout name is right-aligned so that it ends 32 pixels before
		/// the right edge.
		/// </summary>
		private void Grid_Paint(object sender, PaintEventArgs e)
		{
			if (m_Brush != null && m_ShowSelectLayout)
			{
				e.Graphics.FillPolygon(m_Brush,
					new Point[] { new Point(Width - ARROW_LEFT, ARROW_TOP), new Point(Width - ARROW_RIGHT, ARROW_TOP), new Point(Width - ARROW_MIDDLE, ARROW_BOTTOM) });
				if (ShowNamedLayoutText)
				{
					SizeF textSize = e.Graphics.MeasureString(SelectedNamedLayout, m_NamedLayoutFont);
					e.Graphics.DrawString(SelectedNamedLayout, m_NamedLayoutFont, m_Brush, Width - TEXT_MARGIN - textSize.Width, 2f);
				}
			}
		}
		protected override void Dispose(bool disposing)
		{
			// The brush is created by this control, so it is disposed here only when disposing is
			// true.
			base.Dispose(disposing);
			if (disposing)
			{
				if (m_Brush != null)
					m_Brush.Dispose();
			}
		}
		private void Grid_SizeChanged(object sender, System.EventArgs e)
		{
			// SetTableSize dereferences m_MainTable, so resizing before a table is assigned does
			// nothing.
			if (m_MainTable != null)
				SetTableSize();
		}
		private void SetTableSize()
		{
			m_MainTable.Width = this.Width;
			// The table sits below the label, so it gets the full width and whatever height is
			// left under the label.
			m_MainTable.Height = this.Height - m_GridText.Height;
		}
		public override Size GetPreferredSize(Size proposedSize)
		{
			// Max witdh = Label + margin + NamedLayout
			int width = (ScreenDPI.ScaleWidth(TEXT_MARGIN) * 2) + m_GridText.Width;
			//Max Height = Label + margin
			int height = m_GridText.Height + ScreenDPI.ScaleHeight(30);
			// The layout name's width is added only when it will actually be painted.
			if (ShowNamedLayoutText)
			{
				SizeF textSize = FontMetrics.MeasureString(m_NamedLayoutFont, SelectedNamedLayout);
				width += (int)textSize.Width;
			}
			// A table whose preferred size is larger overrides each dimension. Height is measured
			// as the label plus the table.
			if (m_MainTable != null)
			{
				Size tableSize = m_MainTable.GetPreferredSize();
				if (tableSize.Width > width)
					width = tableSize.Width;
				if (m_GridText.Height + tableSize.Height > height)
					height = m_GridText.Height + tableSize.Height;
			}
			return new Size(width, height);
		}
		private bool ShowNamedLayoutText
		{
			get
			{
				PatternInstanceElement tag = this.Tag as PatternInstanceElement;
				// Having more than one child means there is a choice to display. A missing or
				// non-pattern Tag hides the text.
				return tag != null && tag.Children.Count > 1;
			}
		}
		public void EnsureInsertPoint()
		{
		}
		public Rectangle NamedLayoutRectArrow
		{
			get { return GetNamedLayoutRect(false); }
		}
		public Rectangle NamedLayoutRect
		{
			get { return GetNamedLayoutRect(ShowNamedLayoutText); }

		}
		/// <summary>
		/// Returns the top strip at the right edge, as tall as the label. Without text the width is
		/// 31 + 26 = 57. With text it is the text width plus 64. When the selector is hidden, the
		/// result is empty.
		/// </summary>
		private Rectangle GetNamedLayoutRect(bool includeText)
		{
			if (!m_ShowSelectLayout)
				return Rectangle.Empty;

			int ret;
			if (includeText)
			{
				ret = (int)FontMetrics.MeasureString(m_NamedLayoutFont, SelectedNamedLayout).Width + TEXT_MARGIN * 2;
			}
			else
				ret = ARROW_LEFT + ARROW_MARGIN;

			return new Rectangle(Width - ret, 0, ret, m_GridText.Height);
		}

		#region ILayoutControl Members

		public string CellChildName
		{
			get { return "grid";}
		}
		#endregion
		#region ILayoutCustomProperties Members
		public string CustomAttributeFromValue
		{
			get { return null; }
		}
		public void Initialize(PatternInstanceElement elem)
		{
		}
		public void LoadItem(PatternInstanceElement item)
		{
			this.Tag = item;
			// Web layouts hide the selector arrow and text.
			m_ShowSelectLayout = !WebLayoutHandler.IsWebLayout(item);
			
			// A layout that has already been chosen is kept when the item is reloaded.
			if(SelectedNamedLayout == null)
			{
				this.SelectedNamedLayout = PatternTableHelper.GetDefaultGridNamedTable(item);
			}
		}

		public bool OnControlAdding(Jalnora.Architecture.Common.Objects.KBObject obj)
		{
			return true;
		}

		public void OnParentBackColorChanged(Color color)
		{
		}
		public object Properties
		{
			get
			{
				// The property object depends on whether the tagged element is a web layout.
				if(WebLayoutHandler.IsWebLayout(Tag as PatternInstanceElement))
					return new ControlProperties(ResourceStrings.FreeStyleGridType, this);
				else
					return new GridProperties(ResourceStrings.GridType, this);
			}
		}
		#endregion
		#region ILayoutTableContainer Members
		public ILayoutTable MainTable
		{
			get { return m_MainTable; }
			set
			{
				// Unhooks and removes the previous table so it stops driving this control's
				// colors.
				if(m_MainTable != null)
				{
					Control oldTable = m_MainTable as Control;
					oldTable.BackColorChanged -= new EventHandler(table_BackColorChanged);
					this.Controls.Remove(oldTable);
				}
                m_MainTable = value;
				if(m_MainTable != null)
				{
					Control table = m_MainTable as Control;
					table.MinimumSize = new Size(30, 30);
					this.Controls.Add(table);
					// Index 0 brings the table to the front of the z-order, above the label.
					this.Controls.SetChildIndex(table, 0);
					m_MainTable.Top = m_GridText.Height;
					table.BackColorChanged += new EventHandler(table_BackColorChanged);
					SetColors(m_MainTable);
					SetTableSize();
				}
			}
		}

		public PatternInstanceElement TableElement
		{
			set
			{
				m_TableElement = value;
			}
			get
			{
				// A value set explicitly wins. Otherwise the named tables are scanned for the
				// selected name, and the match is returned without being cached. Setting
				// SelectedNamedLayout clears any explicit value, so the lookup runs again after
				// that.
				if(m_TableElement == null)
				{
					PatternInstanceElement elem = this.Tag as PatternInstanceElement;
					if (elem != null)
					{
						IEnumerable<KeyValuePair<string, PatternInstanceElement>> namedLayoutElems = PatternTableHelper.GetGridNamedTables(elem);
						foreach (KeyValuePair<string, PatternInstanceElement> kp in namedLayoutElems)
						{
							if (SelectedNamedLayout.Equals(kp.Key))
								return kp.Value;
						}
					}
				}
				return m_TableElement;
			}
		}
		#endregion
	}
}
