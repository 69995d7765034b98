/*
 * Provides the design-time surface for a grid: a "GRID" caption label followed by one
 * AttributeControl per column. The columns are laid out side by side by SimpleGridLayoutEngine,
 * and the grid paints a dashed green frame with dividers between them. The constructor adds the
 * caption first, so the caption is child 0 and column n sits at child index n + 1; the layout
 * engine and the column index methods here depend on that offset. Drops go through DropControl,
 * which adds the control and moves it to the column an InsertPosition names, and the grid's
 * pattern element is kept in Tag.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers;
using Jalnora.Common.Classes.Layout;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	[Designer(typeof(SimpleGridControlDesigner))]
	public class SimpleGrid : LayoutContainerControl, ILayoutContainer, ILayoutItemContainer, ILayoutControl, ILayoutCustomProperties
	{
		private Label m_GridText;
		private SimpleGridLayoutEngine m_LayoutEngine = new SimpleGridLayoutEngine();

		public SimpleGrid()
		{
			m_GridText = new Label(); 
			m_GridText.AutoSize = true;
			m_GridText.Text = "GRID";
			m_GridText.Font = new Font("Arial Black", 8f);
			this.Controls.Add(m_GridText);
		}

		/// <summary>
		/// Yields only the AttributeControl children, in child order, skipping the caption and
		/// other controls such as a NewItemBox.
		/// </summary>
		public IEnumerable<AttributeControl> ColumnControls
		{
			get
			{
				foreach(Control c in this.Controls)
				{
					AttributeControl attControl = c as AttributeControl;
					if (attControl!=null)
						yield return attControl;
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Pen pen = new Pen(Color.Green);
			pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			// The frame starts under the caption. A divider is drawn at the previous column's
			// right margin edge before each column after the first, so dividers appear only
			// between columns.
			int top = this.m_GridText.Bottom;
			int bottom = this.Height - 1;
			e.Graphics.DrawRectangle(pen, 0, top, this.Width - 1, bottom - top);
			int right = 0;
			foreach(Control c in this.ColumnControls)
			{
				if (right>0)
				{
					e.Graphics.DrawLine(pen, right, top, right, bottom);
				}
				right = c.Right + c.Margin.Right;
			}
		}

		public override LayoutEngine LayoutEngine
		{
			get { return this.m_LayoutEngine;}
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			// Ignores proposedSize and always returns the engine's automatic size.
			return this.m_LayoutEngine.GetAutoSize(this);
		}

		public void EnsureInsertPoint()
		{
			SetBackColor(this);
		}

		#region Implementation of ILayoutControl

		public string CellChildName
		{
			get { return "simplegrid"; }
		}

		public string CustomAttributeFromValue
		{
			get { return null; }
		}

		public void Initialize(PatternInstanceElement elem)
		{
		}

		public void LoadItem(PatternInstanceElement item)
		{
			// Element reads the item back from Tag.
			this.Tag = item;
		}

		public bool OnControlAdding(KBObject obj)
		{
			return true;
		}

		public void OnParentBackColorChanged(Color color)
		{
		}
		#endregion

		#region Implementation of ILayoutCustomProperties

		public object Properties
		{
			get
			{
				return new ControlProperties(Strings.GridType, this);
			}
		}
		#endregion

		public void AddColumn(AttributeControl control)
		{
			control.Component.LabelPosition = "Top";
			// Places the column just below the caption; Layout later sets its final position and
			// size.
			control.Top = m_GridText.Bottom + control.Margin.Top;
			this.Controls.Add(control);
		}

		public static void LoadItem(PatternInstanceElement colItem, AttributeControl control)
		{
			control.LoadItem(colItem, "attribute", "titleExp", null);
		}

		#region ILayoutContainer Members

		public void DropControl(Control c, InsertPosition pos)
		{
			// The index is read before adding, so it is -1 for a control new to the grid and the
			// old child index for a control being moved.
			int controlIndex = this.Controls.IndexOf(c);
			
			AttributeControl control = c as AttributeControl;
			if (control!=null)
			{
				this.AddColumn(control);
			}
			else if (c is NewItemBox)
			{
				this.Controls.Add(c);
			}
			else
				return;
			
			//Posicionar el control dentro del grid
			if (pos.Column >= 0 && pos.Column < this.Controls.Count - 1)
			{
				// Adds one to the column to skip the caption. A control already in the grid that
				// moves right first leaves its old slot, so the target drops by one: moving from
				// child index 1 (column 0) to column 2 gives index 3, then 2.
				int index = pos.Column + 1;
				if (controlIndex >= 0 && pos.Column > ((controlIndex - 1)))
					index--;
				this.Controls.SetChildIndex(c, index);
				pos.Next(null);
			}
		}

		public bool ContainsColumn(PatternInstanceElement colItem)
		{
			foreach (Control c in this.ColumnControls)
			{
				// Matches each column's Tag against the element by reference.
				if (c.Tag==colItem)
					return true;
			}
			return false;
		}

		public void SetColumnIndex(PatternInstanceElement colItem, int index)
		{
			foreach (Control c in this.ColumnControls)
			{
				if (c.Tag==colItem)
				{
					// Adds one to skip the caption, and moves every column tagged with this
					// element.
					Controls.SetChildIndex(c, index+1);
				}
			}
		}

		#endregion

		#region Implementation of ILayoutContainer

		public PatternInstanceElement Element
		{
			// Returns the element stored by LoadItem; the setter ignores its value.
			get { return this.Tag as PatternInstanceElement; }
			set
			{				
			}
		}

		public TableLayoutPanelCellPosition GetCellPositionAtPoint(Point pt)
		{
			return this.m_LayoutEngine.GetCellPositionAt(this, pt);
		}


		public TableLayoutPanelCellPosition CellPosition(Control c)
		{
			return this.m_LayoutEngine.CellPosition(this, c);
		}

		public InsertPosition GetDropPosition(Control c)
		{
			return null;
		}

		public void RemoveControl(Control c)
		{
			this.Controls.Remove(c);
		}

		public bool CanInsertItem(object item)
		{
			ToolboxNewItem newItem = item as ToolboxNewItem;
			// Accepts only a ToolboxNewItem whose insert command is LayoutInsertDataItem; any
			// other object, including null, is rejected.
			return (newItem!=null && newItem.InsertCommand == PatternCustomCommand.LayoutInsertDataItem);
		}
		#endregion

		#region ILayoutItemContainer Members

		/// <summary>
		/// These explicit implementations pass the call straight to the Control methods.
		/// </summary>
		Point ILayoutItemContainer.PointToClient(Point point)
		{
			return base.PointToClient(point);
		}

		bool ILayoutItemContainer.Focus()
		{
			return base.Focus();
		}

		#endregion
	}
}
