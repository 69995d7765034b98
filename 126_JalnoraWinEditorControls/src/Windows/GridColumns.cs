/*
 * Fixed-size dialog that mirrors the grid's columns in a ListBox and sends insert, remove and move
 * requests to the grid instead of editing the list. The list is rebuilt whenever the grid raises
 * GridColumnsChanged. Dispose removes that subscription so the grid stops calling back into a
 * disposed dialog; removing a new EventHandler works because delegates with the same target and
 * method compare equal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.FrameworkDE.Controls;

namespace Jalnora.WinEditor.Controls
{
	/// <summary>
	/// The grid's columns dialog: lists the columns in order and inserts, removes and moves them
	/// through the grid.
	/// </summary>
	public class GridColumns : Form
	{
		private readonly IGridControl m_Grid;
		private readonly ListBox m_List = new ListBox();

		public GridColumns(IGridControl grid)
		{
			m_Grid = grid;
			Text = "Grid Columns";
			ClientSize = new Size(360, 260);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = false;
			StartPosition = FormStartPosition.CenterParent;

			m_List.SetBounds(8, 8, 250, 244);
			Controls.Add(m_List);

			// SelectedIndex is -1 when nothing is selected, and that value is passed to the grid
			// unchanged.
			AddButton("Insert...", 8, delegate { m_Grid.ShowInsertColumnDialog(m_List.SelectedIndex); });
			AddButton("Remove", 40, delegate { IGridColumn column = Selected; if (column != null) column.RemoveColumn(); });
			// If MoveUp or MoveDown returns null, Select leaves the current selection as it is.
			AddButton("Move up", 72, delegate { Select(m_Grid.MoveUp(Selected)); });
			AddButton("Move down", 104, delegate { Select(m_Grid.MoveDown(Selected)); });
			Button ok = AddButton("OK", 228, delegate { Close(); });
			ok.DialogResult = DialogResult.OK;
			AcceptButton = ok;

			m_Grid.GridColumnsChanged += new EventHandler(Grid_GridColumnsChanged);
			FillList();
		}

		private Button AddButton(string text, int top, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			button.SetBounds(268, top, 84, 24);
			button.Click += click;
			Controls.Add(button);
			return button;
		}

		private IGridColumn Selected
		{
			get { return m_List.SelectedItem as IGridColumn; }
		}

		private void Select(IGridColumn column)
		{
			if (column != null)
				m_List.SelectedItem = column;
		}

		private void FillList()
		{
			// The selection is restored only when the same column object is still among the grid's
			// columns after the rebuild; otherwise nothing is selected.
			object selected = m_List.SelectedItem;
			m_List.BeginUpdate();
			m_List.Items.Clear();
			foreach (IGridColumn column in m_Grid.Columns)
				m_List.Items.Add(column);
			m_List.EndUpdate();
			if (selected != null && m_List.Items.Contains(selected))
				m_List.SelectedItem = selected;
		}

		private void Grid_GridColumnsChanged(object sender, EventArgs e)
		{
			FillList();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_Grid.GridColumnsChanged -= new EventHandler(Grid_GridColumnsChanged);
			base.Dispose(disposing);
		}
	}
}
