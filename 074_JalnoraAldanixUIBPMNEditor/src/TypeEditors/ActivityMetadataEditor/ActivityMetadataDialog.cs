/*
 * Edits activity metadata as a two-column key/value grid in a ListViewEx, with one shared TextBox
 * as the in-place editor for every cell. The constructor fills the grid and opens row 0, column 0
 * for editing, and the Metadata property rebuilds an ActivityMetadata from the rows when read. The
 * editor has two modes, tracked by m_OnlySelected: in navigation mode the arrow keys and Tab move
 * between cells, and typing a space, letter or digit switches to text entry. The list's
 * begin-editing and end-editing events keep the current row and column in shared fields, which the
 * movement handlers read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Controls.Editors.CustomListView;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.ActivityMetadataEditor
{
	public partial class ActivityMetadataDialog : Form
	{
		private TextBox txtEditor;
		/// <summary>
		/// Column index of the cell being edited, or -1 when no cell is open.
		/// </summary>
		private int m_CurrentSubItem = -1;
		private ListViewItem m_currentEdditing;
		/// <summary>
		/// True after an edit ends, meaning arrow keys navigate instead of moving the caret.
		/// Cleared once the user starts typing or double-clicks.
		/// </summary>
		private bool m_OnlySelected;

		public ActivityMetadataDialog(ActivityMetadata metadata)
		{
			InitializeComponent();
			InitListView();
			InitEditors();
			LoadMetadata(metadata);
		}

		public ActivityMetadata Metadata
		{
			get
			{
				// A new object is built on each read, so changes to the returned instance do not
				// reach the grid.
				ActivityMetadata data = new ActivityMetadata();

				foreach (ListViewItem item in listView1.Items)
				{
					// Rows with an empty key, such as a blank row added by Insert and never filled
					// in, are dropped from the result.
					if (string.IsNullOrEmpty(item.SubItems[0].Text))
					{
						continue;
					}
					data.Add(item.SubItems[0].Text, item.SubItems[1].Text);
				}

				return data;
			}
		}

		private void InitListView()
		{
			listView1.DoubleClickActivation = true;
			listView1.GridLines = true;
			listView1.ShowItemToolTips = true;
			listView1.MultiSelect = false;
			listView1.HideSelection = false;
			listView1.SubItemBeginEditing += listView1_SubItemBeginEditing;
			listView1.SubItemEndEditing += listView1_SubItemEndEditing;
			listView1.SubItemClicked += listView1_SubItemClicked;
			listView1.KeyDown += listView1_KeyDown;
			listView1.ItemSelectionChanged += listView1_ItemSelectionChanged;
		}

		private void InitEditors()
		{
			SuspendLayout();

			// Multiline and AcceptsTab let Tab reach the KeyDown handler, where it moves between
			// columns instead of moving focus.
			txtEditor = new TextBox
			{
				Location = new Point(10, 10), BorderStyle = BorderStyle.Fixed3D, Visible = false,
				Multiline = true, AcceptsTab = true, Margin = new Padding(0, 0, 0, 0)
			};

			txtEditor.Enter += txtEditor_Enter;
			txtEditor.DoubleClick += txtEditor_DoubleClick;
			txtEditor.KeyDown += txtEditor_KeyDown;
			txtEditor.KeyPress += txtEditor_KeyPress;

			Controls.Add(txtEditor);

			ResumeLayout();
		}

		private void listView1_SubItemBeginEditing(object sender, SubItemEventArgs e)
		{
			// Escape must reach the editor while a cell is open, so the form's cancel button is
			// detached here and reattached when editing ends.
			this.CancelButton = null;
			m_currentEdditing = e.Item;
			m_CurrentSubItem = e.SubItem;
		}

		private void listView1_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
		{
			this.CancelButton = this.btnCancel;
			m_OnlySelected = true;
			m_CurrentSubItem = -1;
			m_currentEdditing = null;
			listView1.Focus();
		}

		private void listView1_SubItemClicked(object sender, SubItemEventArgs e)
		{
			listView1.StartEditing(GetEditor(e.SubItem), e.Item, e.SubItem);
		}

		private void listView1_KeyDown(object sender, KeyEventArgs e)
    {

			//Left Handler
			if (e.KeyCode == Keys.Left && listView1.SelectedItems.Count == 1)
			{
				listView1.StartEditing(GetEditor(0), listView1.SelectedItems[0], 0);
				e.Handled = true;
				return;
			}
			//Right Handler
			if (e.KeyCode == Keys.Right && listView1.SelectedItems.Count == 1)
			{
				listView1.StartEditing(GetEditor(1), listView1.SelectedItems[0], 1);
				e.Handled = true;
				return;
			}
			//Delete Handler
			if (e.KeyCode == Keys.Delete)
			{
				RemoveSelected();
				return;
			}
			//Insert Handler
			if (e.KeyCode == Keys.Return)
			{
				Insert();
				return;
			}
    }

		private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
		}

		private void txtEditor_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The Tab character is swallowed here because KeyDown already handles Tab as
			// navigation.
			if (e.KeyChar == '\t')
			{
				e.Handled = true;
				return;
			}
			else if (m_OnlySelected && e.KeyChar == ' ')
			{
				m_OnlySelected = false;
				RestoreTextbox();
				e.Handled = true;
				return;
			}
			else if (m_OnlySelected && char.IsLetterOrDigit(e.KeyChar))
			{
				m_OnlySelected = false;
				RestoreTextbox();
				return;
			}
	  }

		private void txtEditor_KeyDown(object sender, KeyEventArgs e)
    {
			// Shift+Tab moves one column left and Tab moves one column right.
			if ((e.KeyCode == Keys.Tab && e.Shift))
			{
				e.Handled = true;
				LeftHandler();
			}
			else if ((e.KeyCode == Keys.Tab && e.Shift == false))
			{
				e.Handled = true;
				RigthHandler();
			}

			if (m_OnlySelected)
			{
				e.Handled = true;
				//Up Handler
				if (e.KeyCode == Keys.Up)
				{
					UpHandler();
					return;
				}
				//Down Handler
				else if (e.KeyCode == Keys.Down)
				{
					DownHandler();
					return;
				}
				//Right Handler
				else if ((!txtEditor.Modified) && (e.KeyCode == Keys.Right))
				{
					RigthHandler();
					return;
				}
				//Left Handler
				else if ((!txtEditor.Modified) && (e.KeyCode == Keys.Left))
				{
					LeftHandler();
					return;
				}
			}
			else
			{
				e.Handled = false;
				return;
			}
    }

		private void txtEditor_DoubleClick(object sender, EventArgs e)
    {
			this.m_OnlySelected = false;
			this.RestoreTextbox();
    }

		private void txtEditor_Enter(object sender, EventArgs e)
    {
			// The Control colour marks navigation mode, and RestoreTextbox switches to the Window
			// colour for typing mode.
			this.txtEditor.BackColor = Color.FromKnownColor(KnownColor.Control);
    }

		private void LoadMetadata(ActivityMetadata metadata)
		{
			bool empty = true;
			foreach (KeyValuePair<string, string> keyValuePair in metadata.GetMetadataList())
			{
				listView1.Items.Add(new ListViewItem(new string[] { keyValuePair.Key, keyValuePair.Value }));
				empty = false;
			}
			// An empty metadata set still gets one blank row, so Items[0] below always exists.
			if (empty)
			{
				ListViewItem newItem = new ListViewItem(new string[] { "", "" });
				listView1.Items.Add(newItem);
				MarkDirty();
			}
			listView1.Focus();
			listView1.Items[0].Selected = true;
			listView1.FocusedItem = listView1.Items[0];
			listView1.StartEditing(GetEditor(0), listView1.Items[0], 0);
		}

		protected virtual Control GetEditor(int subItem)
		{
			// Every column uses the same TextBox. A subclass can override this to give a column
			// its own editor.
			return txtEditor;
		}

		protected virtual void Insert()
		{
			ListViewItem item = new ListViewItem(new string[] { "", "" });
			listView1.Items.Add(item);
			MarkDirty();
			listView1.Focus();
			item.Selected = true;
			listView1.FocusedItem = item;
			listView1.StartEditing(GetEditor(0), item, 0);
		}

		protected virtual void RemoveSelected()
		{
			if (listView1.SelectedItems.Count == 1)
			{
				int index = listView1.SelectedItems[0].Index;
				ListViewItem itemToSelect = null;
				// Selection moves to the next row, or to the previous row when the last row is
				// removed. With rows 0, 1 and 2, removing row 2 selects row 1. When the only row
				// is removed, nothing is selected.
				if ((listView1.Items.Count - 1) > index)
				{
					itemToSelect = listView1.Items[index + 1];
				}
				else if (listView1.Items.Count > 1)
				{
					itemToSelect = listView1.Items[index - 1];
				}

				listView1.Items.Remove(listView1.SelectedItems[0]);

				if (itemToSelect != null)
				{
					itemToSelect.Selected = true;
				}
			}
		}

		protected virtual void RigthHandler()
		{
			if (m_currentEdditing != null)
			{
				// The row and column are kept in locals because listView1_SubItemEndEditing resets
				// m_currentEdditing and m_CurrentSubItem.
				var actualRow = m_currentEdditing;
				// Only moves when a column lies to the right. With two columns, only column 0 can
				// advance.
				if (m_CurrentSubItem < (listView1.Columns.Count - 1))
				{
					int nextItem = m_CurrentSubItem + 1;
					// The Modified flag is read before EndEditing so the next cell can open
					// straight in typing mode when the previous cell was changed.
					var hasChanged = txtEditor.Modified;
					listView1.EndEditing(hasChanged);
					// The row is checked again because it may no longer be in the list after
					// EndEditing.
					if (listView1.Items.Contains(actualRow))
					{
						listView1.StartEditing(GetEditor(nextItem), actualRow, nextItem);
					}
					if (hasChanged)
					{
						this.m_OnlySelected = false;
						RestoreTextbox();
					}
				}
			}
		}

		protected void LeftHandler()
		{
			if (m_currentEdditing != null && m_CurrentSubItem > 0)
			{
				var actualRow = m_currentEdditing;
				int previusItem = m_CurrentSubItem - 1;
				var hasChanged = txtEditor.Modified;
				listView1.EndEditing(hasChanged);
				if (listView1.Items.Contains(actualRow))
				{
					listView1.StartEditing(GetEditor(previusItem), actualRow, previusItem);
				}
				if (hasChanged)
				{
					this.m_OnlySelected = false;
					RestoreTextbox();
				}
			}
		}

		protected void UpHandler()
		{
			// Moves to the same column of the row above, doing nothing on the first row.
			// DownHandler does the same for the row below, doing nothing on the last row.
			if (m_currentEdditing != null && m_currentEdditing.Index > 0)
			{
				int nextRow = m_currentEdditing.Index - 1;
				int nextItem = m_CurrentSubItem;

				listView1.EndEditing(txtEditor.Modified);
				listView1.StartEditing(GetEditor(nextItem), listView1.Items[nextRow], nextItem);
			}
		}

		protected void DownHandler()
		{
			if (m_currentEdditing != null && m_currentEdditing.Index < (listView1.Items.Count - 1))
			{
				int nextRow = m_currentEdditing.Index + 1;
				int nextItem = m_CurrentSubItem;

				listView1.EndEditing(txtEditor.Modified);
				listView1.StartEditing(GetEditor(nextItem), listView1.Items[nextRow], nextItem);
			}
		}

		private void MarkDirty()
		{

		}

		/// <summary>
		/// Selects all the text so the next keystroke overwrites it, and sets the colour that marks
		/// typing mode.
		/// </summary>
		private void RestoreTextbox()
		{
			this.txtEditor.SelectionStart = 0;
			this.txtEditor.SelectionLength = this.txtEditor.Text.Length;
			this.txtEditor.BackColor = Color.FromKnownColor(KnownColor.Window);
		}

		#region Form Events

		private void ActivityMetadataDialog_Load(object sender, EventArgs e)
		{
			listView1.Focus();
			txtEditor.Focus();
			// Reopens row 0 for editing once the form is shown, after the focus calls above.
			if (listView1.Items.Count > 0)
			{
				listView1.Items[0].Selected = true;
				listView1.Items[0].Focused = true;
				listView1.StartEditing(GetEditor(0), listView1.Items[0], 0);
			}
		}

		private void btnMainOk_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		#endregion Form Events
	}
}
