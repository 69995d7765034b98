/*
 * Defines an abstract designer table built on LayoutContainerControl. Subclasses supply a
 * LayoutEngine that must also implement the nested ILayoutEngine, because almost every cell
 * operation casts LayoutEngine to it. The pattern element lives in Tag. Dropped NewItemBox
 * placeholders are added without a cell and their InsertPosition is remembered for
 * GetDropPosition. Other controls first make the engine add the columns, rows or cells the
 * position asks for, and are then placed through SetPosition, which shifts target indices when
 * moving a control frees its old cell or row. Canvas is the absolute variant: it ignores cells,
 * keeps children ordered by zOrder, paints an optional background image and takes visibility from
 * the "DesignerVisible" attribute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Collections;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common.Objects;
using System.Windows.Forms.Layout;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.BL.Business.Layout;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Patterns.Web;
using CaldaTro.Common.Types;
using Jalnora.Common.Framework.Splitter;
using Jalnora.Architecture.Common.Options;
using System.Design;
using Jalnora.Packages.Patterns;
using Jalnora.Architecture.UI.Framework;
using Jalnora.Architecture.BL.Business;
using Jalnora.Patterns.WorkWithDevices.Resources;
using CaldaTro.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Framework.Validation;
using Jalnora.Udm.Framework;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Branches.Framework;
using Jalnora.Common.Helpers.Dependency;
using Jalnora.Common.Framework.Messages;
using CaldaTro.UI.Common;
using Jalnora.Common.Controls;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	[Designer(typeof(TableControlDesigner))]
	public abstract class Table : LayoutContainerControl, ILayoutContainer, ILayoutTable, ILayoutItemContainer, ILayoutControl, ILayoutCustomProperties
	{
		#region LayoutEngine
		/// <summary>
		/// In this contract, a cell position whose Column is -1 means the control is not placed in
		/// the table; SetPosition and RemoveControl rely on that.
		/// </summary>
		public interface ILayoutEngine
		{
			Size GetAutoSize(object container);
			TableLayoutPanelCellPosition GetCellPositionAt(Point pt);
			TableLayoutPanelCellPosition CellPosition(Control c);
			void SetRowColumnCount(int columns, int rows);
			int GetRowCount();
			int GetColumnCount();
			bool SameControls(Control parent);
			void Insert(Control control, int col, int row);
			void InsertRow(int row);
			void InsertColumn(int col);
			void InsertCell(TableLayoutPanelCellPosition pos);
			void ClearAt(TableLayoutPanelCellPosition pos);
			bool RemoveAt(TableLayoutPanelCellPosition pos);
			bool RemoveRowIfEmpty(int row);
		}
		#endregion

		public abstract string TableType
		{
			get;
		}

		public abstract object Properties
		{
			get;
		}

		/// <summary>
		/// Web layouts default to ResponsiveTable, and all others to TabularTable.
		/// </summary>
		public static Type GetDefaultType(PatternInstanceElement elem)
		{
			if (WebLayoutHandler.IsWebLayout(elem))
				return typeof(ResponsiveTable);
			else
				return typeof(TabularTable);
		}

		public PatternInstanceElement Element
		{
			get
			{
				return Tag as PatternInstanceElement;
			}
			set
			{
				Tag = value;
			}
		}

		/// <summary>
		/// This only recomputes the background colour from the element's place in the layout.
		/// </summary>
		public void EnsureInsertPoint()
		{
			Table.SetBackColor(this);
		}

		/// <summary>
		/// This overwrites the array's last entry with 30 and returns the new total; the caller's
		/// array is changed. For example, [10, 20, 5] becomes [10, 20, 30] and 60 is returned. An
		/// empty array just gives 30.
		/// </summary>
		static int FixLastAndSum(int[] p)
		{
			if (p.Length == 0)
				return 30;
			else
			{
				p[p.Length - 1] = 30;
				return p.Sum();
			}
		}

		/// <summary>
		/// A negative p is ignored; otherwise n grows to p + span when that is larger. For example,
		/// n = 3, p = 2, span = 2 gives n = 4.
		/// </summary>
		internal static void SetMax(ref int n, int p, int span)
		{
			if (p < 0)
				return;
			else
				n = Math.Max(n, p + span);
		}

		/// <summary>
		/// The proposed size is ignored; the engine's auto size is always returned.
		/// </summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			return ((ILayoutEngine)LayoutEngine).GetAutoSize(this);
		}

		public Size GetPreferredSize()
		{
			return GetPreferredSize(Size.Empty);
		}

		public void RefreshData(Control c, PatternInstanceElement cell)
		{
		}

		public virtual void RefreshData(PatternInstanceElement table)
		{
		}

		public IEnumerable<Control> AllControls
		{
			get
			{
				return this.Controls.Cast<Control>();
			}
		}

		public bool CanInsertItem(object item)
		{
			return true;
		}

		public virtual void SortControls()
		{

		}

		/// <summary>
		/// PerformLayout makes the new row and column counts take effect at once.
		/// </summary>
		public void SetRowColumnCount(int columns, int rows)
		{
			((ILayoutEngine)LayoutEngine).SetRowColumnCount(columns, rows);
			PerformLayout();
		}

		public int GetColumnCount()
		{
			return ((ILayoutEngine)LayoutEngine).GetColumnCount();
		}

		public int GetRowCount()
		{
			return ((ILayoutEngine)LayoutEngine).GetRowCount();
		}

		public TableLayoutPanelCellPosition GetCellPositionAtPoint(Point pt)
		{
			return ((ILayoutEngine)LayoutEngine).GetCellPositionAt(pt);
		}

		public TableLayoutPanelCellPosition CellPosition(Control c)
		{
			return ((ILayoutEngine)LayoutEngine).CellPosition(c);
		}

		/// <summary>
		/// Holds the position a NewItemBox was dropped at. The entry is kept until RemoveControl
		/// takes it out.
		/// </summary>
		Dictionary<Control, InsertPosition> m_ControlDropPosition = new Dictionary<Control, InsertPosition>();

		float labelWidth;

		#region ILayoutTable Members

		int ILayoutTable.Top
		{
			get
			{
				return this.Top;
			}
			set
			{
				this.Top = value;
			}
		}

		int ILayoutTable.Width
		{
			get
			{
				return this.Width;
			}
			set
			{
				this.Width = value;
			}
		}

		int ILayoutTable.Height
		{
			get
			{
				return this.Height;
			}
			set
			{
				this.Height = value;
			}
		}

		int ILayoutTable.Bottom
		{
			get
			{
				return this.Bottom;
			}
		}

		Padding ILayoutTable.Padding
		{
			get
			{
				return this.Padding;
			}
			set
			{
				this.Padding = value;
			}
		}

		Control ILayoutTable.Parent
		{
			get
			{
				return base.Parent;
			}
		}

		public float LabelWidth
		{
			get
			{
				return this.labelWidth;
			}
			set
			{
				this.labelWidth = value;
			}
		}

		public virtual void SetCellSpan(Control control, int colSpan, int rowSpan)
		{

		}

		#region ILayoutItemContainer Members

		Point ILayoutItemContainer.PointToClient(Point a)
		{
			return this.PointToClient(a);
		}

		/// <summary>
		/// A NewItemBox is added to Controls without taking a cell, and its position is kept for
		/// GetDropPosition. Any other control is placed in the grid.
		/// </summary>
		public virtual void DropControl(Control control, InsertPosition pos)
		{
			if (control is NewItemBox)
			{
				m_ControlDropPosition.Add(control, pos);
				this.Controls.Add(control);
				return;
			}
			// The structural inserts run before placement, column then row then cell, so the
			// target column and row exist when SetPosition inserts the control.
			if (pos.AddColumn)
				((ILayoutEngine)LayoutEngine).InsertColumn(pos.Column);

			if (pos.AddRow)
				((ILayoutEngine)LayoutEngine).InsertRow(pos.Row);

			if (pos.IncreaseColumn)
				((ILayoutEngine)LayoutEngine).InsertCell(pos.TablePosition);

			SetPosition(control, pos.Column, pos.Row, true);
			// Next moves the shared position forward, so the next control of the same drop goes to
			// the following spot.
			pos.Next(null);
		}

		/// <summary>
		/// Column -1 means the control is new to the table: it is inserted and added to Controls. A
		/// control already in the target cell is left alone. When removeIfEmpty is set, removing
		/// the old cell shifts the target. Moving from (1,0) to (3,0) removes cell 1, so the target
		/// becomes column 2. Moving from row 1 to row 4 when row 1 empties makes the target row 3.
		/// When removeIfEmpty is not set, the old cell is only cleared and no indices shift.
		/// </summary>
		private void SetPosition(Control control, int col, int row, bool removeIfEmpty)
		{
			TableLayoutPanelCellPosition pos = this.CellPosition(control);
			if (pos.Column == -1)
			{
				((ILayoutEngine)LayoutEngine).Insert(control, col, row);
				this.Controls.Add(control);
			}
			else if (pos.Column != col || pos.Row != row)
			{
				if (removeIfEmpty)
				{
					if (((ILayoutEngine)LayoutEngine).RemoveAt(pos) && row == pos.Row && col > pos.Column)
						col--;
					if (row != pos.Row && ((ILayoutEngine)LayoutEngine).RemoveRowIfEmpty(pos.Row))
					{
						if (row > pos.Row)
							row--;
					}
				}
				else
					((ILayoutEngine)LayoutEngine).ClearAt(pos);

				((ILayoutEngine)LayoutEngine).Insert(control, col, row);
			}
		}

		private void SetPosition(Control control, int col, int row)
		{
			SetPosition(control, col, row, false);
		}

		/// <summary>
		/// The clearing variant of SetPosition is used here, so the other cells keep their indices.
		/// A hidden control is made visible.
		/// </summary>
		public virtual void AddUpdateControl(Control control, bool add, int col, int row, PatternInstanceElement cell)
		{
			SetPosition(control, col, row);
			if (!control.Visible)
				control.Visible = true;
		}

		/// <summary>
		/// The engine cell is removed only if the control was placed. The drop-position entry is
		/// dropped as well.
		/// </summary>
		public void RemoveControl(Control control)
		{
			TableLayoutPanelCellPosition pos = this.CellPosition(control);
			if (pos.Column != -1)
				((ILayoutEngine)LayoutEngine).RemoveAt(pos);

			this.Controls.Remove(control);
			m_ControlDropPosition.Remove(control);
		}

		bool ILayoutItemContainer.Focus()
		{
			return Focus();
		}

		/// <summary>
		/// Returns null when no position was remembered for the control.
		/// </summary>
		public InsertPosition GetDropPosition(Control c)
		{
			InsertPosition pos = null;
			if (m_ControlDropPosition != null)
				m_ControlDropPosition.TryGetValue(c, out pos);
			return pos;
		}

		#endregion ILayoutItemContainer

		#endregion ILayoutTable

		#region ILayoutControl
		public string CellChildName
		{
			get { return "table"; }
		}
		public string CustomAttributeFromValue
		{
			get { return null; }
		}
		public void Initialize(PatternInstanceElement elem)
		{
		}
		public void LoadItem(PatternInstanceElement elem)
		{
		}

		public bool OnControlAdding(KBObject obj)
		{
			return true;
		}

		public void OnParentBackColorChanged(Color color)
		{
		}
		#endregion
	}

	/// <summary>
	/// Places children freely, without cells, using its own CanvasLayoutEngine.
	/// </summary>
	public class Canvas : Table
	{
		LayoutEngine m_LayoutEngine = new CanvasLayoutEngine();
		public const string VISIBLE_PROP = "DesignerVisible";

		/// <summary>
		/// When the element's "backgroundReference" resolves to an Image that has image data, the
		/// image is stretched over the whole canvas. The wrapper is disposed right after drawing.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (this.Element != null)
			{
				KBObjectReference imageRef = this.Element.Attributes.GetPropertyValue("backgroundReference") as KBObjectReference;
				if (imageRef != null)
				{
					CaldaTro.Common.Objects.Image image = imageRef.GetKBObject(this.Element.Instance.Model) as CaldaTro.Common.Objects.Image;
					if (image != null)
					{
						CaldaTro.Common.ImageItem item = image.GetImage();
						if (item != null)
						{
							using (Jalnora.Common.ImageWrapper img = item.Image.GetImage())
							{
								e.Graphics.DrawImage(img.Image, 0, 0, this.Width, this.Height);
							}
						}

					}
				}
			}
		}

		public override LayoutEngine LayoutEngine
		{
			get
			{
				return m_LayoutEngine;
			}
		}

		/// <summary>
		/// The control is added only once and goes to child index 0; the position is not used.
		/// </summary>
		public override void DropControl(Control c, InsertPosition pos)
		{
			if (!this.Controls.Contains(c))
			{
				this.Controls.Add(c);
				Controls.SetChildIndex(c, 0);
			}
		}

		public override void AddUpdateControl(Control c, bool add, int col, int row, PatternInstanceElement cell)
		{
			if (add)
			{
				this.Controls.Add(c);
				Controls.SetChildIndex(c, 0);
			}

			// The control is hidden when the cell's "DesignerVisible" attribute is true. Visible
			// is only assigned when it differs.
			bool visible = !cell.Attributes.GetPropertyValue<bool>(VISIBLE_PROP);
			if (c.Visible != visible)
				c.Visible = visible;
		}

		public override void SetCellSpan(Control control, int colSpan, int rowSpan)
		{
		}

		/// <summary>
		/// The zOrder is read from the parent of the child's element; a child with no element, or
		/// one without a parent, counts as 0.
		/// </summary>
		int GetZOrder(int n)
		{
			PatternInstanceElement elem = Controls[n].Tag as PatternInstanceElement;
			if (elem == null || elem.Parent == null)
				return 0;
			return elem.Parent.Attributes.GetPropertyValue<int>("zOrder");
		}

		/// <summary>
		/// Works as an insertion sort on descending zOrder. A child with a higher order than the
		/// last one kept in place is binary-searched into the earlier run and moved to the first
		/// index whose order is lower. For example, orders [5, 2, 7] become [7, 5, 2]. Higher
		/// zOrder therefore ends at a lower child index, which Windows Forms draws in front.
		/// </summary>
		public override void SortControls()
		{
			int lastOrder = 0;
			for (int i = 0; i < Controls.Count; i++)
			{
				int order = GetZOrder(i);
				if (i > 0 && order > lastOrder)
				{
					int btop = 0;
					int bbot = i - 1;
					while (bbot > btop)
					{
						int mid = (bbot + btop) / 2;
						int comp_to = GetZOrder(mid);
						if (order > comp_to)
							bbot = mid;
						else
							btop = mid + 1;
					}
					Controls.SetChildIndex(Controls[i], bbot);
				}
				else
					lastOrder = order;
			}
		}

		/// <summary>
		/// "Absolute" puts canvases in the section/absolute colour pair of SetBackColor.
		/// </summary>
		public override string TableType
		{
			get { return "Absolute"; }
		}

		public override object Properties
		{
			get { return new ControlProperties(Strings.CanvasType, this); }
		}
	}
}
