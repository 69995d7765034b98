/*
 * Extends ILayoutItemContainer with table operations: enumerating and sorting controls, setting
 * spans, adding or updating a control at a column and row for a cell element, refreshing data, and
 * getting or setting the grid size.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface ILayoutTable : ILayoutItemContainer
	{
		IEnumerable<Control> AllControls { get; }
		void SortControls();

		Size GetPreferredSize();
		void SetCellSpan(Control control, int colSpan, int rowSpan);
		/// <summary>
		/// The add flag picks between adding the control and updating it at the given column and
		/// row.
		/// </summary>
		void AddUpdateControl(Control control, bool add, int col, int row, PatternInstanceElement cell);
		void RefreshData(Control control, PatternInstanceElement cell);
		void RefreshData(PatternInstanceElement table);

		/// <summary>
		/// Takes columns before rows, in the same order as AddUpdateControl's col and row.
		/// </summary>
		void SetRowColumnCount(int columns, int rows);
		int GetColumnCount();
		int GetRowCount();

		float LabelWidth { get; set; }
		string TableType { get; }
		/// <summary>
		/// These geometry, color, docking and parent members have the same types as Control
		/// properties, so a Control subclass can supply them.
		/// </summary>
		int Top { get; set; }
		int Width { get; set; }
		int Height { get; set; }
		int Bottom { get; }
		Color BackColor { get; }
		Padding Padding { get; set; }
		DockStyle Dock { get; set; }
		bool AutoSize { get; set; }
		Control Parent { get; }
	}
}
