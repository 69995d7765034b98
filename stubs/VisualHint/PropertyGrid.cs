// Stand-in for VisualHint.SmartPropertyGrid: a property grid control over the WinForms PropertyGrid that
// shows and edits the selected object's properties, tells which row is selected and which property changed.
// Only the members the debugger's watch window calls, written from those calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
	public class PropertyGrid : UserControl
	{
		public enum DisplayModes { Categorized, Alphabetical, Flat }
		public enum DrawManagers { DotnetDrawManager, LightColorDrawManager, DefaultDrawManager }
		public enum EllipsisModes { None, EllipsisOnValues, EllipsisOnLabels, EllipsisOnValuesAndLabels }
		public enum MultiSelectModes { Intersection, Union }
		public enum ReadOnlyVisuals { Disabled, ReadOnlyFeel }
		public enum ToolTipModes { None, ToolTipsOnLabels, ToolTipsOnValues, ToolTipsOnLabelsAndValues }

		private readonly System.Windows.Forms.PropertyGrid m_grid;
		private DisplayModes m_displayMode = DisplayModes.Categorized;

		public event EventHandler<PropertyChangedEventArgs> PropertyChangedEvent;
		public event EventHandler<PropertySelectedEventArgs> PropertySelectedEvent;

		public PropertyGrid()
		{
			m_grid = new System.Windows.Forms.PropertyGrid();
			m_grid.Dock = DockStyle.Fill;
			m_grid.PropertyValueChanged += new PropertyValueChangedEventHandler(Grid_PropertyValueChanged);
			m_grid.SelectedGridItemChanged += new SelectedGridItemChangedEventHandler(Grid_SelectedGridItemChanged);
			Controls.Add(m_grid);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SelectedObject
		{
			get { return m_grid.SelectedObject; }
			set
			{
				// An object assigned again is read anew (its properties may have changed); the WinForms grid
				// skips an object it already shows, so it is refreshed.
				m_grid.SelectedObject = value;
				m_grid.Refresh();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object[] SelectedObjects
		{
			get { return m_grid.SelectedObjects; }
			set { m_grid.SelectedObjects = value; }
		}

		[Browsable(false)]
		public PropertyEnumerator SelectedPropertyEnumerator
		{
			get { return new PropertyEnumerator(m_grid.SelectedGridItem); }
		}

		public DisplayModes DisplayMode
		{
			get { return m_displayMode; }
			set
			{
				m_displayMode = value;
				m_grid.PropertySort = value == DisplayModes.Categorized ? PropertySort.CategorizedAlphabetical : PropertySort.Alphabetical;
			}
		}

		public bool CommentsVisibility
		{
			get { return m_grid.HelpVisible; }
			set { m_grid.HelpVisible = value; }
		}

		public Color CommentsBackColor
		{
			get { return m_grid.HelpBackColor; }
			set { m_grid.HelpBackColor = value; }
		}

		public Color CommentsForeColor
		{
			get { return m_grid.HelpForeColor; }
			set { m_grid.HelpForeColor = value; }
		}

		/// <summary>
		/// CommentsHeight is only stored here and never reaches the inner grid, so the comments
		/// pane keeps the height the WinForms grid gives it, while the real control sizes its
		/// comments area from this value.
		/// </summary>
		public int CommentsHeight { get; set; }

		public bool ToolbarVisibility
		{
			get { return m_grid.ToolbarVisible; }
			set { m_grid.ToolbarVisible = value; }
		}

		public Color GridBackColor
		{
			get { return m_grid.ViewBackColor; }
			set { m_grid.ViewBackColor = value; }
		}

		public Color GridForeColor
		{
			get { return m_grid.ViewForeColor; }
			set { m_grid.ViewForeColor = value; }
		}

		public Color LineColor
		{
			get { return m_grid.LineColor; }
			set { m_grid.LineColor = value; }
		}

		public bool ReadOnly
		{
			get { return !m_grid.Enabled; }
			// ReadOnly here disables the whole inner grid, so rows can be neither selected nor
			// scrolled, and the stored ReadOnlyVisual below changes none of that.
			set { m_grid.Enabled = !value; }
		}

		/// <summary>
		/// This property and the ones after it are only stored: nothing passes them to the inner
		/// WinForms grid, so setting one changes nothing on screen, unlike the real control, which
		/// draws with them.
		/// </summary>
		public DrawManagers DrawingManager { get; set; }
		public EllipsisModes EllipsisMode { get; set; }
		public bool Expandable { get; set; }
		public Color GridDisabledForeColor { get; set; }
		public Color HighlightedTextColor { get; set; }
		public int LabelColumnWidth { get; set; }
		public int LeftColumnWidth { get; set; }
		public bool MarkDirtyProps { get; set; }
		public MultiSelectModes MultiSelectMode { get; set; }
		public bool ProcessWindowsKeys { get; set; }
		public int PropertyVerticalMargin { get; set; }
		public ReadOnlyVisuals ReadOnlyVisual { get; set; }
		public Color SelectedBkgColor { get; set; }
		public string SelectedPropertyName { get; set; }
		public ToolTipModes ToolTipMode { get; set; }

		private void Grid_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
		{
			if (PropertyChangedEvent != null)
				PropertyChangedEvent(this, new PropertyChangedEventArgs(new PropertyEnumerator(e.ChangedItem)));
		}

		private void Grid_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
		{
			if (PropertySelectedEvent != null)
				PropertySelectedEvent(this, new PropertySelectedEventArgs(new PropertyEnumerator(e.NewSelection)));
		}
	}

	/// <summary>
	/// Points at one row of the grid: a property, or a category (which has no Property).
	/// </summary>
	public class PropertyEnumerator
	{
		private readonly GridItem m_item;

		public PropertyEnumerator(GridItem item)
		{
			m_item = item;
		}

		public Property Property
		{
			get { return m_item != null && m_item.PropertyDescriptor != null ? new Property(m_item) : null; }
		}

		public bool HasParent()
		{
			return m_item != null && m_item.Parent != null && m_item.Parent.GridItemType != GridItemType.Root;
		}

		internal GridItem Item
		{
			get { return m_item; }
		}
	}

	public class Property
	{
		private readonly GridItem m_item;

		internal Property(GridItem item)
		{
			m_item = item;
		}

		public string Name
		{
			get { return m_item.PropertyDescriptor.Name; }
		}

		public string DisplayName
		{
			get { return m_item.Label; }
		}

		public PropertyValue Value
		{
			get { return new PropertyValue(m_item); }
		}
	}

	public class PropertyValue
	{
		private readonly GridItem m_item;

		internal PropertyValue(GridItem item)
		{
			m_item = item;
		}

		public ITypeDescriptorContext GetTypeDescriptorContext(PropertyEnumerator enumerator)
		{
			return new Context(enumerator.Item ?? m_item);
		}

		private class Context : ITypeDescriptorContext
		{
			private readonly GridItem m_item;

			public Context(GridItem item)
			{
				m_item = item;
			}

			public IContainer Container { get { return null; } }
			public object Instance { get { return m_item.Parent != null ? m_item.Parent.Value : null; } }
			public PropertyDescriptor PropertyDescriptor { get { return m_item.PropertyDescriptor; } }
			public void OnComponentChanged() { }
			public bool OnComponentChanging() { return true; }
			public object GetService(Type serviceType) { return null; }
		}
	}

	public class PropertyChangedEventArgs : EventArgs
	{
		public PropertyChangedEventArgs(PropertyEnumerator propertyEnum)
		{
			PropertyEnum = propertyEnum;
		}

		public PropertyEnumerator PropertyEnum { get; private set; }
	}

	public class PropertySelectedEventArgs : EventArgs
	{
		public PropertySelectedEventArgs(PropertyEnumerator selected)
		{
			SelectedPropertyEnumerator = selected;
		}

		public PropertyEnumerator SelectedPropertyEnumerator { get; private set; }
	}
}
