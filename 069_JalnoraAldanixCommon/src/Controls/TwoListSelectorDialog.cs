/*
 * Builds the whole dialog in code: a three-column table with the source list on the left, the move
 * buttons in the middle and the selected list on the right, and an OK/Cancel bar along the bottom.
 * Callers fill both lists with AddSouceItem and AddSelectedItem before showing the dialog, then
 * read SelectedItems after it closes. Every move, whether from a button or a double click, goes
 * through the single static Move helper. That helper takes items out of one ListBox and appends
 * them to the other, so an item is always in exactly one list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Jalnora.Aldanix.Common.Controls
{
	/// <summary>
	/// Picks items from a source list into a selected list (074's roles editor): two titled lists
	/// with buttons moving the chosen items (or all of them) from one to the other, a double click
	/// moving one, and OK / Cancel. SelectedItems gives the selected list in its order.
	/// </summary>
	public class TwoListSelectorDialog : Form
	{
		/// <summary>
		/// Sorted, so items added or moved back here fall into the alphabetical order of their
		/// text. The selected list is not sorted and keeps items in the order they arrive.
		/// </summary>
		private readonly ListBox m_Source = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, Sorted = true };
		private readonly ListBox m_Selected = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended };

		public TwoListSelectorDialog(string sourceTitle, string selectedTitle)
		{
			ClientSize = new Size(520, 340);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;

			TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 2 };
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
			table.Controls.Add(new Label { Text = sourceTitle, AutoSize = true }, 0, 0);
			table.Controls.Add(new Label { Text = selectedTitle, AutoSize = true }, 2, 0);
			table.Controls.Add(m_Source, 0, 1);
			table.Controls.Add(m_Selected, 2, 1);

			FlowLayoutPanel moves = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true };
			moves.Controls.Add(MoveButton(">", () => Move(m_Source, m_Selected, false)));
			moves.Controls.Add(MoveButton(">>", () => Move(m_Source, m_Selected, true)));
			moves.Controls.Add(MoveButton("<", () => Move(m_Selected, m_Source, false)));
			moves.Controls.Add(MoveButton("<<", () => Move(m_Selected, m_Source, true)));
			table.Controls.Add(moves, 1, 1);
			m_Source.DoubleClick += (s, e) => Move(m_Source, m_Selected, false);
			m_Selected.DoubleClick += (s, e) => Move(m_Selected, m_Source, false);

			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			AcceptButton = ok;
			CancelButton = cancel;

			// The bottom-docked bar is added after the filled table, so it is docked first and the
			// table fills only the space left above it. Swapping these two adds would let the
			// table run under the bar.
			Controls.Add(table);
			Controls.Add(buttons);
		}

		public void AddSouceItem(object item)
		{
			m_Source.Items.Add(item);
		}

		public void AddSelectedItem(object item)
		{
			m_Selected.Items.Add(item);
		}

		public IEnumerable<object> SelectedItems
		{
			// Returns a copy of the items, so the result stays usable after the form closes or its
			// lists change.
			get { return m_Selected.Items.Cast<object>().ToList(); }
		}

		private static Button MoveButton(string text, Action move)
		{
			Button button = new Button { Text = text, Width = 40 };
			button.Click += (s, e) => move();
			return button;
		}

		private static void Move(ListBox from, ListBox to, bool all)
		{
			// The chosen items are copied to a list first, because the loop removes from the very
			// collection it would otherwise enumerate. When nothing is chosen, the copy is empty
			// and nothing moves.
			List<object> items = (all ? from.Items.Cast<object>() : from.SelectedItems.Cast<object>()).ToList();
			foreach (object item in items)
			{
				from.Items.Remove(item);
				// Add appends, so moved items go to the end of the selected list, but into their
				// sort position in the source list.
				to.Items.Add(item);
			}
		}
	}
}
