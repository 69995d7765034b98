/*
 * Builds design-surface components from a layout's elements. PerformLoad creates the RootForm and,
 * when the layout root has a "table" child, the main table. LoadTable fills each table cell by
 * cell, and LoadControl makes each cell item's control, recursing into tables, containers, tab
 * pages, simple grid columns and sections. UpdateAll tears the main table's controls down and
 * rebuilds them from an element. RefreshData walks every nested table and writes its layout back
 * into its element. PerformFlush does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design.Behavior;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using TabPage = System.Windows.Forms.TabPage;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Loads a layout onto the design surface: the root form (RootForm) holding the layout's main
	/// table, and in each table one design control per cell item, made by the item's element name
	/// (the cell child name the controls tell), placed at the cell's column and row (spans taken
	/// from the cell) and loaded from its element; containers (groups, grids, tabs, sections,
	/// user controls with containers) get their inner tables loaded the same way, a simple grid its
	/// columns. The layout is
	/// written by the editor as it changes the elements, so nothing is flushed.
	/// </summary>
	public class LayoutDesignerLoader : BasicDesignerLoader
	{
		/// <summary>
		/// Keys are the element names of cell items, compared case-sensitively. An item whose name
		/// is neither listed here nor "table" gets no control, and its cell is skipped.
		/// </summary>
		static readonly Dictionary<string, Type> ControlTypes = new Dictionary<string, Type>
		{
			{ "data", typeof(AttributeControl) },
			{ "action", typeof(ButtonControl) },
			{ "actiongroup", typeof(ActionGroupBlockBox) },
			{ "allContent", typeof(AllContentBox) },
			{ "component", typeof(ComponentBox) },
			{ "contentholder", typeof(ContentPlaceHolderBox) },
			{ "embeddedpage", typeof(EmbeddedPageBox) },
			{ "errorviewer", typeof(ErrorViewerBox) },
			{ "grid", typeof(Grid) },
			{ "group", typeof(Group) },
			{ "horizontalrule", typeof(HorizontalRuleBox) },
			{ "html", typeof(HtmlBox) },
			{ "hyperlink", typeof(HyperLinkBox) },
			{ "image", typeof(ImageBox) },
			{ "oneContent", typeof(OneContentBox) },
			{ "search", typeof(SearchControl) },
			{ "section", typeof(Section) },
			{ "simplegrid", typeof(SimpleGrid) },
			{ "tab", typeof(Tab) },
			{ "textblock", typeof(SimpleTextBox) },
			{ "uc", typeof(SDUserControlBox) },
			{ "ucw", typeof(WebUserControlBox) },
		};

		readonly PatternInstanceElement m_LayoutRoot;
		readonly IPatternElementFactory m_Factory;
		readonly string m_LayoutName;
		/// <summary>
		/// Set only by PerformLoad, and only when the layout root has a "table" child. While it is
		/// null, UpdateAll and RefreshData do nothing.
		/// </summary>
		ILayoutTable m_MainTable;

		public LayoutDesignerLoader(PatternInstanceElement layoutRoot, IPatternElementFactory factory, string layoutName)
		{
			m_LayoutRoot = layoutRoot;
			m_Factory = factory;
			m_LayoutName = layoutName;
		}

		public ILayoutTable MainTable
		{
			get { return m_MainTable; }
		}

		public string LayoutName
		{
			get { return m_LayoutName; }
		}

		protected override void PerformLoad(IDesignerSerializationManager serializationManager)
		{
			IDesignerHost host = LoaderHost;
			// The root form is created before the table check, so a layout without a "table" child
			// still gets a root form with no main table.
			RootForm root = (RootForm)host.CreateComponent(typeof(RootForm), m_LayoutName);

			PatternInstanceElement table = m_LayoutRoot.SelectSingleElement("table");
			if (table == null)
				return;

			m_MainTable = (ILayoutTable)host.CreateComponent(Table.GetDefaultType(table));
			m_MainTable.Dock = DockStyle.Top;
			m_MainTable.AutoSize = true;
			root.MainTable = m_MainTable;
			// The root's MainTable is assigned before the cells are loaded into it.
			LoadTable(host, m_MainTable, table);
		}

		protected override void PerformFlush(IDesignerSerializationManager serializationManager)
		{
		}

		/// <summary>
		/// Loads the main table again from its element (after the elements changed outside the
		/// designer): its controls are removed and made anew.
		/// </summary>
		public void UpdateAll(IDesignerHost host, PatternInstanceElement table)
		{
			if (m_MainTable == null)
				return;
			Control tableControl = (Control)m_MainTable;
			tableControl.SuspendLayout();
			try
			{
				// The controls are copied into a list first, so the loop does not walk a sequence
				// that DestroyControl changes as it removes controls.
				foreach (Control control in new List<Control>(m_MainTable.AllControls))
					DestroyControl(host, control);
				LoadTable(host, m_MainTable, table);
			}
			finally
			{
				// This runs in finally so that layout is resumed, and performed once, even if a
				// rebuild step throws.
				tableControl.ResumeLayout(true);
			}
		}

		/// <summary>
		/// Tells every table of the layout to write what it keeps of its layout into its element.
		/// </summary>
		public void RefreshData()
		{
			if (m_MainTable != null)
				RefreshData((Control)m_MainTable);
		}

		/// <summary>
		/// Depth-first over all child controls, so tables nested inside groups, tab pages and other
		/// containers are reached too.
		/// </summary>
		static void RefreshData(Control control)
		{
			ILayoutTable table = control as ILayoutTable;
			if (table != null && table.Element != null)
				table.RefreshData(table.Element);
			foreach (Control child in control.Controls)
				RefreshData(child);
		}

		void LoadTable(IDesignerHost host, ILayoutTable table, PatternInstanceElement tableElement)
		{
			// The element is set on the table before the table loads its own item and before its
			// row and column counts are set from the element.
			table.Element = tableElement;
			table.LoadItem(tableElement);
			table.SetRowColumnCount(PatternTableHelper.GetColumnCount(tableElement), PatternTableHelper.GetRowCount(tableElement));

			// One matrix row is added per element row, and each cell asks the matrix for its
			// column given its spans. In this way spans from earlier cells are taken into account
			// for later ones.
			IList<IList<bool>> occupiedMatrix = new List<IList<bool>>();
			for (int row = 0; row < tableElement.Children.Count; row++)
			{
				PatternTableHelper.OccupiedMatrix_NewRow(occupiedMatrix);
				foreach (PatternInstanceElement cell in tableElement.Children[row].Children)
				{
					// A zero or negative span counts as 1. For example, a cell with colSpan 0
					// still occupies one column.
					int colSpan = Math.Max(1, cell.Attributes.GetPropertyValue<int>("colSpan"));
					int rowSpan = Math.Max(1, cell.Attributes.GetPropertyValue<int>("rowSpan"));
					// The column is taken before the empty-cell check, so an empty cell still
					// holds its place in the grid.
					int col = PatternTableHelper.OccupiedMatrix_NextColumn(occupiedMatrix, colSpan, rowSpan);
					if (cell.Children.Count == 0)
						continue;

					Control control = LoadControl(host, cell.Children[0]);
					if (control == null)
						continue;
					table.AddUpdateControl(control, true, col, row, cell);
					// The control is added to the table's Controls only when AddUpdateControl did
					// not already parent it there.
					if (control.Parent != table)
						((Control)table).Controls.Add(control);
					table.SetCellSpan(control, colSpan, rowSpan);
				}
			}
			table.SortControls();
		}

		Control LoadControl(IDesignerHost host, PatternInstanceElement element)
		{
			Type type;
			// "table" items get their type from Table.GetDefaultType instead of the dictionary.
			if (element.Name == "table")
				type = Table.GetDefaultType(element);
			else if (!ControlTypes.TryGetValue(element.Name, out type))
				return null;

			Control control = (Control)host.CreateComponent(type);
			// The element is kept in Tag, so each control carries the element it was loaded from.
			control.Tag = element;

			ILayoutTable innerTable = control as ILayoutTable;
			if (innerTable != null)
			{
				// A table control is filled through LoadTable and returned at once, so none of the
				// container steps below apply to it.
				LoadTable(host, innerTable, element);
				return control;
			}

			Tab tab = control as Tab;
			if (tab != null)
				tab.ControlFactory = host;

			ILayoutControl layoutControl = control as ILayoutControl;
			if (layoutControl != null)
				layoutControl.LoadItem(element);

			ILayoutTableContainer tableContainer = control as ILayoutTableContainer;
			if (tableContainer != null && tableContainer.TableElement != null)
			{
				// The container's inner table is created from the element the container reports
				// and is loaded like any other table.
				tableContainer.MainTable = (ILayoutTable)host.CreateComponent(Table.GetDefaultType(tableContainer.TableElement));
				LoadTable(host, tableContainer.MainTable, tableContainer.TableElement);
			}

			ILayoutMultipleTableContainer multipleContainer = control as ILayoutMultipleTableContainer;
			if (multipleContainer != null)
			{
				foreach (PatternInstanceElement child in element.Children)
				{
					// Child elements for which the container gives no table are skipped.
					ILayoutTable childTable = multipleContainer.GetTableForChildrenElement(child);
					if (childTable != null)
						LoadTable(host, childTable, child);
				}
			}

			if (tab != null)
				LoadTabPages(host, tab, element);

			SimpleGrid simpleGrid = control as SimpleGrid;
			if (simpleGrid != null)
			{
				foreach (PatternInstanceElement column in element.Children)
				{
					// Only "item" children become columns. Each column is an AttributeControl
					// filled by SimpleGrid.LoadItem and then added to the grid.
					if (column.Name != "item")
						continue;
					AttributeControl columnControl = (AttributeControl)host.CreateComponent(typeof(AttributeControl));
					SimpleGrid.LoadItem(column, columnControl);
					simpleGrid.AddColumn(columnControl);
				}
			}

			Section section = control as Section;
			if (section != null)
			{
				foreach (PatternInstanceElement child in element.Children)
				{
					// Section children go through LoadControl recursively. Children with unknown
					// names yield null and are not dropped into the section.
					Control childControl = LoadControl(host, child);
					if (childControl != null)
						section.DropControl(childControl, new InsertPosition(-1, -1));
				}
			}
			return control;
		}

		/// <summary>
		/// A tab's pages, one per tab item, each holding the item's table.
		/// </summary>
		void LoadTabPages(IDesignerHost host, Tab tab, PatternInstanceElement tabElement)
		{
			// Each child of the tab element becomes a page titled by its "caption" property. An
			// item without a "table" child gives an empty page.
			foreach (PatternInstanceElement tabItem in tabElement.Children)
			{
				TabPage page = (TabPage)host.CreateComponent(typeof(TabPage));
				page.Tag = tabItem;
				page.Text = tabItem.Attributes.GetPropertyValue<string>("caption");
				tab.TabPages.Add(page);

				PatternInstanceElement pageTable = tabItem.SelectSingleElement("table");
				if (pageTable != null)
				{
					ILayoutTable table = (ILayoutTable)host.CreateComponent(Table.GetDefaultType(pageTable));
					table.Dock = DockStyle.Fill;
					page.Controls.Add((Control)table);
					LoadTable(host, table, pageTable);
				}
			}
		}

		static void DestroyControl(IDesignerHost host, Control control)
		{
			// Children are destroyed before their parent. Sited components are destroyed through
			// the host, and unsited controls are only removed from their parent.
			foreach (Control child in new List<Control>(control.Controls.Cast<Control>()))
				DestroyControl(host, child);
			if (control.Site != null)
				host.DestroyComponent(control);
			else if (control.Parent != null)
				control.Parent.Controls.Remove(control);
		}

		public static BehaviorService GetBehaviorService(IDesignerHost host, Control control)
		{
			// Returns null when there is no host or when the host does not offer a
			// BehaviorService.
			if (host == null)
				return null;
			return host.GetService(typeof(BehaviorService)) as BehaviorService;
		}

		/// <summary>
		/// Graphics to draw on the designer's adorner window (above every control).
		/// </summary>
		public static Graphics CreateAdornerWindowGraphics(BehaviorService behaviorService)
		{
			if (behaviorService == null)
				return null;
			return behaviorService.AdornerWindowGraphics;
		}
	}
}
