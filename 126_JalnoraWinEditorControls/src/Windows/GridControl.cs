/*
 * Provides a DataGridView-based design control for grids, together with a designer that lets the
 * user resize columns and drag the horizontal scroll bar directly on the design surface. The
 * designer hit-tests the cursor against narrow strips at each displayed column's right edge and
 * against the area below the columns. It keeps the drag mode in m_DragColumn across drag begin,
 * move and end. The control rebuilds its WinForms columns from the visible column entries of
 * GridControlProperties. A finished resize writes the new width back to the matching entry,
 * counting only visible entries so the grid index and the property entry line up.
 */
namespace Jalnora.WinEditor.Controls.Windows
{
	using System;
	using System.Collections;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.Windows.Forms.Design.Behavior;
	using System.Drawing;

	using CaldaTro.Common;
	using CaldaTro.Common.Objects;
	using CaldaTro.Common.Location;
	using CaldaTro.Common.Parts.Form;
	using CaldaTro.Common.Parts.Form.DOM;
	using CaldaTro.Common.CustomTypes;
	using CaldaTro.Common.Services;
	using Jalnora.Architecture.Common.Helpers;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.UI.Framework.Editors;
	using Jalnora.Udm.Framework;
	using Jalnora.Common.Properties;
	using Jalnora.Common;
	using Jalnora.Common.Collections;
	using Jalnora.Architecture.UI.Framework.Services;
    using Jalnora.Common.Workers;
	using Jalnora.FrameworkDE.Controls;

	public class GridControlDesigner : ControlDesigner
	{
		/// <summary>
		/// Drag mode: a column index while resizing, or one of the negative COLUMN_ codes; set at
		/// drag begin and read by move, leave and end.
		/// </summary>
		private int m_DragColumn = -1;
		private int m_DragDifference = 0;
		private int m_DragStartWidth = 0;
		/// <summary>
		/// A scroll drag maps cursor x linearly to the offset: offset = m_DragScrollValue + x *
		/// m_DragScrollRatio.
		/// </summary>
		private double m_DragScrollRatio;
		private double m_DragScrollValue;
        /// <summary>
        /// GetSystemMetrics with SM_CXHSCROLL gives the width of a horizontal scroll bar arrow
        /// button; it is read again on each use.
        /// </summary>
        private int SCROLL_ARROW_WIDTH { get { return GetSystemMetrics(SystemMetric.SM_CXHSCROLL); } }

        private enum SystemMetric { SM_CXHSCROLL = 21 };
        [DllImport("user32.dll")]
        private static extern int GetSystemMetrics(SystemMetric smIndex);

		/// <summary>
		/// Width of the resize hit strip centered on a column's right edge.
		/// </summary>
		const int DRAG_WIDTH = 16;
		const int SELECT_COLUMN_WIDTH = 43;  //RowHeaders Width
		/// <summary>
		/// Lower bound, in pixels, for the computed slider width.
		/// </summary>
		const int VISIBLE_VIRTUAL_MIN = 14;
		/// <summary>
		/// Negative codes: outside any column edge, the scroll bar area, and a drag already used up
		/// by a scroll click.
		/// </summary>
		const int COLUMN_BASE = -1;
		const int COLUMN_SCROLL = -2;
		const int COLUMN_NONE = -3;

		protected override void OnMouseDragBegin(int x, int y)
		{
			m_DragColumn = CursorColumn(new Point(x, y));
			if (m_DragColumn == COLUMN_BASE)
			{	// Not in grid
				base.OnMouseDragBegin(x, y);
				return;
			}
			
            // Rebuilds the slider geometry to tell a thumb drag from a click on the arrows or
            // track. With Width 500, scroll Maximum 914 and 17-pixel arrows: vDif 457, vVirtual
            // 457, lenAvail 466, lenVisible 233, lenVirtual 233. At offset 100 the thumb starts at
            // floor(17 + 100*233/457) = 67 and is 233 wide.
            if (m_DragColumn == COLUMN_SCROLL)
            {    // Hotizontal scroll bar
                GridControl grid = (GridControl)Control;
                int v = grid.HorizontalScrollingOffset;
                int vMax = grid.GridHorizontalScrollBar.Maximum;

                int vDif = grid.Width - SELECT_COLUMN_WIDTH;
                int vVirtual = vMax - vDif;                   // Virtual width of columns beyond page

                // Slider width and ratio (virtual width = page virtual + slider)
                double lenAvail = grid.Width - SCROLL_ARROW_WIDTH * 2; //Virtual grid max
                double lenVisible = vDif * lenAvail / vMax; 
                if (lenVisible < VISIBLE_VIRTUAL_MIN)
                {
                    lenVisible = VISIBLE_VIRTUAL_MIN;
                }
                double lenVirtual = lenAvail - lenVisible; // Virtual width of slider
                 
                // Slider rectangle
                Rectangle ptSlider = grid.GridHorizontalScrollBar.Bounds;
                ptSlider.X = (int)Math.Floor(SCROLL_ARROW_WIDTH + v * lenVirtual / vVirtual);
                ptSlider.Width = (int)Math.Ceiling(lenVisible);

                Point cursorRelative = grid.PointToClient(new Point(x, y));
                if (ptSlider.Contains(cursorRelative))
                { // Standard slider move
                    // The ratio is offset units per pixel (457/233 ≈ 1.96 above), and the stored
                    // value is the offset extrapolated to x = 0, so move can derive the offset
                    // from x alone; a 10-pixel move shifts it by about 20.
                    m_DragScrollRatio = vVirtual / lenVirtual;
                    m_DragScrollValue = v - x * m_DragScrollRatio;
                }
                else
                {
                    // A click off the thumb steps the offset once and marks the drag as used so
                    // move and end ignore it. The left arrow and left track step back by
                    // SmallChange and LargeChange; the right arrow steps forward by SmallChange
                    // and the rest of the track by LargeChange.
                    m_DragColumn = COLUMN_NONE;
                    if (cursorRelative.X <= ptSlider.Left)
                    { // Small or large increment back
                        if (cursorRelative.X <= SCROLL_ARROW_WIDTH)
                        {
                            v -= grid.GridHorizontalScrollBar.SmallChange;
                        }
                        else
                        {
                            v -= grid.GridHorizontalScrollBar.LargeChange;
                        }
                    }
                    else if (cursorRelative.X >= grid.Width - SCROLL_ARROW_WIDTH)
                    { // Small increment step
                        v += grid.GridHorizontalScrollBar.SmallChange;
                    }
                    else
                    { // Large increment forward
                        v += grid.GridHorizontalScrollBar.LargeChange;
                    }
                    // Clamped at 0 so a step back never goes negative.
                    grid.HorizontalScrollingOffset = Math.Max(0, v);
                }
				return;
            }

			if (m_DragColumn >= 0)
			{	// Column resize
				GridControl grid = (GridControl)Control;
				// The start width is kept to restore on cancel or leave, and move computes the
				// width as difference + x. Example: width 100 at x 300 gives -200, so x 320 yields
				// 120.
				m_DragStartWidth = grid.Columns[m_DragColumn].Width;
				m_DragDifference = grid.Columns[m_DragColumn].Width - x;
			}
		}

		private int CursorColumn(Point ptScreen)
		{	// Identify current cursor column for resize, according to position
			GridControl grid = (GridControl)Control;
			Point ptCursor = grid.PointToClient(ptScreen);
			int maxY = grid.Bottom;
			for(int i=0; i < grid.ColumnCount; i++)
			{
				Rectangle rCol = grid.GetColumnDisplayRectangle(i, false);
				if (!rCol.IsEmpty)
				{	// Greater part of fixed width is to the left
					// The strip is DRAG_WIDTH wide and centered on the right edge: a column at X
					// 43 with width 100 gives the span 135 to 151.
					rCol.X += rCol.Width - DRAG_WIDTH/2;
					rCol.Width = DRAG_WIDTH;
					// Ends as the bottom of the last displayed column and is used below to find
					// the strip under the columns.
					maxY = rCol.Bottom;
					if (rCol.Contains(ptCursor))
						return i;
				}
			}
			// A point counts as the scroll bar only when some displayed column has set maxY lower
			// than grid.Bottom and the point lies below it.
			if (maxY < grid.Bottom && ptCursor.Y > maxY)
				return COLUMN_SCROLL;	// Horizontal scroll bar
			return COLUMN_BASE;			// Grid
		}

		protected override void OnSetCursor()
		{
			// Shows an arrow over the scroll area, the horizontal resize cursor over a column
			// edge, and the base cursor elsewhere.
			int col = CursorColumn(System.Windows.Forms.Cursor.Position);
			if (col == COLUMN_BASE)
			{	// Not in grid
				base.OnSetCursor();
				return;
			}
			if (col == COLUMN_SCROLL)
			{	// Scrollbar area
				System.Windows.Forms.Cursor.Current = Cursors.Arrow;
			}
			else if (col >= 0)
			{
				System.Windows.Forms.Cursor.Current = Cursors.SizeWE;
			}
			else
			{
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}

		protected override ControlBodyGlyph GetControlGlyph(GlyphSelectionType selectionType)
		{
			return base.GetControlGlyph(selectionType);
		}

        public override GlyphCollection GetGlyphs(GlyphSelectionType selectionType)
        {
            return base.GetGlyphs(selectionType);
        }

		/// <summary>
		/// Empty override, so the base hover handling does not run.
		/// </summary>
		protected override void OnMouseHover()
		{
		}

		protected override void OnMouseDragMove(int x, int y)
		{
			if (m_DragColumn == COLUMN_BASE)
			{	// Not in grid
				base.OnMouseDragMove(x, y);
				return;
			}
			
			if (m_DragColumn == COLUMN_SCROLL)
			{	// Scroll bar
				GridControl grid = (GridControl)Control;
				// Uses the linear mapping set up in OnMouseDragBegin, with negative results
				// clamped to 0; COLUMN_NONE drags reach no branch and have no effect.
				int v = (int)Math.Round(m_DragScrollValue + x * m_DragScrollRatio);
				if (v <= 0)
                    grid.HorizontalScrollingOffset = 0;
				else
                    grid.HorizontalScrollingOffset = v;

				return;
			}

			if (m_DragColumn >= 0)
			{	// Column resize
				GridControl grid = (GridControl)Control;
				// The width never falls below the column's MinimumWidth.
				grid.Columns[m_DragColumn].Width = Math.Max(grid.Columns[m_DragColumn].MinimumWidth, m_DragDifference + x);
			}
		}

		protected override void OnMouseLeave()
		{
			base.OnMouseLeave();
			// Leaving the designer during a resize restores the width from drag begin.
			if (m_DragColumn >= 0)
			{	// Column resize
				GridControl grid = (GridControl)Control;
				grid.Columns[m_DragColumn].Width = m_DragStartWidth;
			}
		}

		protected override void OnMouseDragEnd(bool cancel)
		{
			if (m_DragColumn == COLUMN_BASE)
			{	// Not in grid
				base.OnMouseDragEnd(cancel);
				return;
			}
			if (m_DragColumn >= 0)
			{	// Column resize
				GridControl grid = (GridControl)Control;
				if (cancel)
				{
					grid.Columns[m_DragColumn].Width = m_DragStartWidth;
				}
				else
				{	// Set property value
					// Grid columns exist only for visible entries, in entry order (see
					// OnColumnsChanged), so counting visible entries maps the grid index back to
					// its property object. That entry then gets the width, and the editor is told
					// the document changed.
					int idx = 0;
					foreach(IGridColumn pb in ((GridControlProperties)grid.Properties).Columns)
					{
						PropertiesObject p = pb.PropertyObject as PropertiesObject;
						if (p != null)
						{
							bool visible = (bool)p.GetPropertyValue("visible");
							if (visible)
							{
								if (idx == m_DragColumn)
								{
									p.SilentSetPropertyValue("Width", grid.Columns[idx].Width);
                                    grid.Editor.DocumentChanged(null);
                                    break;
								}
								idx++;
							}
						}
					}
				}
				// Clears the drag state after a resize, whether it was committed or cancelled.
				m_DragColumn = COLUMN_BASE;
			}
		}
	}

	[Editor()]
	[DesignerAttribute(typeof(GridControlDesigner))]
	[Docking()]
	public class GridControl : System.Windows.Forms.DataGridView, IRenderedGrid, IDesignControl, IElementVisitable
	{
		/// <summary>
		/// Holds the grid settings and the column list; it is created in the constructor with this
		/// grid as owner.
		/// </summary>
		private readonly GridControlProperties m_Properties;

		public GridControl()
		{
			m_Properties = new GridControlProperties(this);
			m_Properties.ColumnAdded += new DesignControlEventHandler(Properties_ColumnAdded);
			m_Properties.ColumnRemoved += new DesignControlEventHandler(Properties_ColumnRemoved);
			// When HiddenFeatureFlag.Cardal is set, the grid is read-only with an
			// InactiveCaptionText background.
			if (Jalnora.Common.Helpers.IO.HiddenFeatureFlag.Cardal)
			{
				this.BackgroundColor = SystemColors.InactiveCaptionText;
				this.ReadOnly = true;
			}
		}

        /// <summary>
        /// Exposes the protected DataGridView scroll bar so the designer can read its Maximum,
        /// Bounds and step sizes.
        /// </summary>
        public ScrollBar GridHorizontalScrollBar
        {
            get { return this.HorizontalScrollBar; }
        }

		private DesignControlEventHandler GridColumnAddedEvent;
		private DesignControlEventHandler GridColumnRemovedEvent;

		/// <summary>
		/// Relays the property bag's ColumnAdded and ColumnRemoved events with the original sender
		/// and arguments; handlers are combined into private delegate fields.
		/// </summary>
		public event DesignControlEventHandler GridColumnAdded
		{
             add     {GridColumnAddedEvent = (DesignControlEventHandler)System.Delegate.Combine(GridColumnAddedEvent, value);}
             remove  {GridColumnAddedEvent = (DesignControlEventHandler)System.Delegate.Remove(GridColumnAddedEvent, value);}        
		}

		public event DesignControlEventHandler GridColumnRemoved
		{
             add     {GridColumnRemovedEvent = (DesignControlEventHandler)System.Delegate.Combine(GridColumnRemovedEvent, value);}
             remove  {GridColumnRemovedEvent = (DesignControlEventHandler)System.Delegate.Remove(GridColumnRemovedEvent, value);}        
		}

		private void Properties_ColumnAdded(object sender, DesignControlEventArgs e)
		{
			if (GridColumnAddedEvent != null)
				GridColumnAddedEvent(sender, e);
		}

		private void Properties_ColumnRemoved(object sender, DesignControlEventArgs e)
		{
			if (GridColumnRemovedEvent != null)
				GridColumnRemovedEvent(sender, e);
		}

		public void OnColumnsChanged()
		{
			// Discards all WinForms columns and recreates one per visible entry. Combobox and
			// Lookup become combo box columns, Checkbox becomes a check box column, and any other
			// type becomes a text column. Each takes its ControlName, Title and Width from the
			// entry. Entries whose PropertyObject is not a PropertiesObject are skipped.
			this.Columns.Clear();
			PropertiesObject p;
			bool visible;
			DataGridViewColumn newColumn;
			foreach(IGridColumn iColumn in m_Properties.Columns)
			{
				p = iColumn.PropertyObject as PropertiesObject;
				if (p != null)
				{
					visible = (bool)(p).GetPropertyValue("visible");
					if (visible)
					{
						int ctrlType = (int)(p).GetPropertyValue("ControlType");
						switch (ctrlType)
						{
							case (int)ColumnControlType.Combobox:
							case (int)ColumnControlType.Lookup:
								newColumn = new DataGridViewComboBoxColumn();
								break;

							case (int)ColumnControlType.Checkbox:
								newColumn = new DataGridViewCheckBoxColumn();
								break;

							default:
								newColumn = new DataGridViewTextBoxColumn();
								break;
						}
						newColumn.Name = iColumn.ControlName;
						newColumn.HeaderText = iColumn.Title;
						newColumn.Width = (int)(p).GetPropertyValue("Width");
						this.Columns.Add(newColumn);
					}
				}
			}

            // With AutoResize on, cached resolver results for these properties are dropped before
            // the adapter refreshes the grid.
            if (m_Properties.GetPropertyValue<bool>("AutoResize"))
            {
                ResolversCache.Instance.InvalidateCache(Properties);
                UpdateControl();
            }
		}

		public ArrayList ColumnsSerialization
		{
			get
			{ 
				// Each column entry is saved as its own XML string.
				ArrayList cols = new ArrayList();
				foreach(PropertiesObject po in m_Properties.Columns)
				{
					cols.Add(po.SerializeToXml());
				}
				return cols;
			}
			set
			{
				ArrayList cols = value;
				GridControlColumn pb;
				// Each string becomes a new column that is initialized and loaded into the
				// property bag before its XML is applied; the grid is refreshed once after all are
				// loaded.
				foreach(string s in cols)
				{
                    pb = new GridControlColumn();
                    m_Properties.InitColumn(pb);
                    m_Properties.LoadColumn(pb);
					pb.DeserializeFromXml(s);
				}
				UpdateControl();
			}
		}

		public bool InitializeControlIfNeeded()
		{
			return m_Properties.InitializeControlIfNeeded();
		}

		public void DoDefaultAction()
		{
			m_Properties.DoDefaultAction();
		}

		/// <summary>
		/// Visitors see the property bag rather than the control.
		/// </summary>
		public void Accept(IElementVisitor visitor)
		{
			m_Properties.Accept(visitor);
		}

		public void AddChild(IDesignControl control)
		{
			// Child controls are taken as grid columns; the as-cast passes null for a child that
			// is not an IGridColumn.
			m_Properties.LoadColumn(control as IGridColumn);
		}

		protected System.ComponentModel.Design.IDesignerHost Host
		{
			get { return (System.ComponentModel.Design.IDesignerHost)Site.GetService(typeof(System.ComponentModel.Design.IDesignerHost)); }
		}

		private PropertiesAdapter m_Adapter;

		private BaseEditor m_Editor;

        /// <summary>
        /// Read by the designer to report a committed column width.
        /// </summary>
        public BaseEditor Editor
        {
            get { return m_Editor; }
        }

		/// <summary>
		/// Must precede any adapter PropertyChanged, whose handler calls DocumentChanged on this
		/// editor.
		/// </summary>
		public void SetEditor(BaseEditor editor)
		{
			m_Editor = editor;
            Jalnora.Architecture.Common.Helpers.PropertyContextHelper.SetKBObjectProperty(Properties, editor.Object);
			if (editor is IFormPartEditor)
				Properties.SilentSetPropertyValue("FormType", (editor as IFormPartEditor).SelectedFormClass.Type.ToString());
		}

		public new string Name
		{
			get { return base.Name; }
			// Hides Control.Name so a rename through this type also updates the property bag.
			set { base.Name = value; m_Properties["Name"] = value; }
		}

		public string PropertiesSerialization
		{
			get { return m_Properties.SerializeToXml(); }
			set { m_Properties.DeserializeFromXml(value); UpdateControl(); }
		}

		public PropertiesObject Properties
		{
			// Reading Properties creates the adapter if needed, wiring change notification.
			get { GetAdapter(); return m_Properties; }
		}

		public IDesignControl ParentControl
		{
			get
			{
                Control parent = Parent;
                while (parent != null)
                {
                    if (parent is IDesignControl)
                        return (IDesignControl)parent;

                    parent = parent.Parent;
                }
                return null;
			}
		}

		public void OnControlAdded() { }

		public bool OnControlAdding()
		{
            return true;
		}

		public void OnControlLoaded()
		{
			Properties.SilentSetPropertyValue("Name", this.Name);
			PropertiesAdapter a = GetAdapter();
			if (a != null)
				a.OnControlLoaded();
		}

        protected virtual PropertiesAdapter CreateAdapter()
        {
			return new GridPropertiesAdapter(this, m_Properties);
        }

		private PropertiesAdapter GetAdapter()
		{
			// Created and hooked once, then reused.
			if (m_Adapter == null)
			{
				m_Adapter = CreateAdapter();
				m_Adapter.PropertyChanged += new EventHandler(m_Adapter_PropertyChanged);
			}
			return m_Adapter;
		}

		private void m_Adapter_PropertyChanged(object sender, EventArgs e)
		{
			m_Editor.DocumentChanged(null);
		}

		public void UpdateFromElement(FormElement element)
		{
			GetAdapter().UpdateFromElement(element);
		}

		public void UpdateElement(FormElement element)
		{
			if (m_Properties != null)
				GetAdapter().UpdateElement(element);
		}

		public void UpdateControl()
		{
			if (m_Properties != null)
				GetAdapter().UpdateControl();
		}
	}
}
