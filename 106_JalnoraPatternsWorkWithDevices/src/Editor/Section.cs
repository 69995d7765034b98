/*
 * A designer section container. It hands layout, preferred size, hit testing and cell lookup to
 * its own SectionLayoutEngine instance. The pattern element it stands for is kept in Tag by
 * LoadItem and read back through Element. Dropped controls are reordered by child index, and
 * painting draws only a one-pixel border.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	[System.ComponentModel.Designer(typeof(SectionControlDesigner))]
	public class Section : LayoutContainerControl, ILayoutContainer, ILayoutItemContainer, ILayoutControl, ILayoutCustomProperties
	{
		/// <summary>
		/// Returned from LayoutEngine, so WinForms lays out children through this instance.
		/// </summary>
		private SectionLayoutEngine m_LayoutEngine = new SectionLayoutEngine();

		#region ILayoutItemContainer Members

		Point ILayoutItemContainer.PointToClient(Point a)
		{
			return PointToClient(a);
		}

		bool ILayoutItemContainer.Focus()
		{
			return Focus();
		}
		#endregion

		protected override void OnPaint(PaintEventArgs e)
		{
			// Width - 1 and Height - 1 keep the right and bottom edges inside the client area.
			e.Graphics.DrawRectangle(Pens.YellowGreen, new Rectangle(0, 0, Width - 1, Height - 1));
		}

		public override System.Windows.Forms.Layout.LayoutEngine LayoutEngine
		{
			get { return m_LayoutEngine; }
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			// The proposed size is ignored; the engine's own auto size is returned.
			return m_LayoutEngine.GetAutoSize(this);
		}

		public void EnsureInsertPoint()
		{
			SetBackColor(this);
		}

		#region ILayoutControl Members

		public string CellChildName
		{
			get
			{
				return "section";
			}
		}

		public string CustomAttributeFromValue
		{
			get { return null; }
		}

		public void Initialize(PatternInstanceElement elem)
		{
			// nothing to do
		}

		public void LoadItem(PatternInstanceElement item)
		{
			// Tag is the only store of the element; the Element setter discards its value.
			Tag = item;
		}

		public bool OnControlAdding(Jalnora.Architecture.Common.Objects.KBObject obj)
		{
			return true;
		}

		public void OnParentBackColorChanged(Color color)
		{
			// nothing to do
		}

		#endregion

		#region ILayoutCustomProperties
		public object Properties
		{
			get
			{
				return new ControlProperties(Resources.Strings.SectionType, this);
			}
		}
		#endregion

		#region ILayoutContainer Members

		public void DropControl(Control c, InsertPosition pos)
		{
			// Index before adding, which is -1 for a control that is new to this section.
			int actual = Controls.IndexOf(c);

			Controls.Add(c);
			if (pos.Row >= 0 && pos.Row < Controls.Count)
			{
				int newPos = pos.Row;
				// When the control already sits before the target, the target drops by one; for
				// example, moving from index 1 to row 3 sets index 2. A row outside the child
				// range leaves the control where Add put it.
				if (actual >= 0 && pos.Row > actual)
					--newPos;
				Controls.SetChildIndex(c, newPos);
				pos.Next(null);
			}
		}

		public Jalnora.Packages.Patterns.Objects.PatternInstanceElement Element
		{
			get
			{
				return Tag as PatternInstanceElement;
			}
			set { }
		}

		public System.Windows.Forms.TableLayoutPanelCellPosition GetCellPositionAtPoint(System.Drawing.Point pt)
		{
			return m_LayoutEngine.GetCellPositionAt(this, pt);
		}

		public TableLayoutPanelCellPosition CellPosition(Control c)
		{
			return m_LayoutEngine.CellPosition(this, c);
		}

		public InsertPosition GetDropPosition(Control c)
		{
			return null;
		}

		public void RemoveControl(Control c)
		{
			Controls.Remove(c);
		}

		public bool CanInsertItem(object item)
		{
			return true;
		}
		#endregion

	}
}
