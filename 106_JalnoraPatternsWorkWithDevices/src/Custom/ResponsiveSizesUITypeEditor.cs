using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	/// <summary>
	/// Edits a responsive table's sizes (its responsiveSizes property) in a dialog: for each
	/// screen scale, every cell of every row with its width, offset and label width (percent of
	/// the row), its move position and whether it is shown. A copy is edited, so cancelling leaves
	/// the value as it was.
	/// </summary>
	public class ResponsiveSizesUITypeEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			PatternInstanceElementAttributes attributes = context == null ? null : context.Instance as PatternInstanceElementAttributes;
			if (attributes == null)
				return value;
			using (ResponsiveSizesEditorControl dlg = new ResponsiveSizesEditorControl(value as ResponsiveSizes, GetRowCells(attributes.Element)))
			{
				dlg.StartPosition = FormStartPosition.CenterParent;
				if (UIServices.Environment.ShowModalDialog(dlg) == DialogResult.OK)
					return dlg.Value;
			}
			return value;
		}

		/// <summary>
		/// The number of cells of each row of a table element.
		/// </summary>
		public static int[] GetRowCells(PatternInstanceElement table)
		{
			return table.Children.Cast<PatternInstanceElement>().Select(row => row.Children.Count).ToArray();
		}
	}

	/// <summary>
	/// The responsive sizes dialog: a scale chooser and a grid of the scale's cells. A value
	/// typed in is no longer the default; the defaults are left out of the value given back.
	/// </summary>
	public class ResponsiveSizesEditorControl : Form
	{
		readonly ResponsiveSizes m_Value;
		readonly ComboBox m_Scale = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
		readonly DataGridView m_Grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
		bool m_Loading;

		public ResponsiveSizesEditorControl(ResponsiveSizes value, int[] rowCells)
		{
			m_Value = value == null ? new ResponsiveSizes() : value.Clone();
			m_Value.PropagateDefaults(rowCells);

			Text = "Responsive sizes";
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;

			m_Grid.Columns.Add("Row", "Row");
			m_Grid.Columns.Add("Cell", "Cell");
			m_Grid.Columns.Add("Width", "Width %");
			m_Grid.Columns.Add("Offset", "Offset %");
			m_Grid.Columns.Add("LabelWidth", "Label width %");
			m_Grid.Columns.Add("Move", "Move");
			m_Grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Visible", HeaderText = "Visible" });
			m_Grid.Columns["Row"].ReadOnly = true;
			m_Grid.Columns["Cell"].ReadOnly = true;
			m_Grid.CellValueChanged += Grid_CellValueChanged;

			foreach (ResponsiveScaleValues scale in m_Value.Values)
				m_Scale.Items.Add(scale.Scale);
			m_Scale.SelectedIndexChanged += (sender, e) => LoadScale();

			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
			Button cancel = new Button { Text = CaldaTro.UI.Resources.Strings.Cancel ?? "Cancel", DialogResult = DialogResult.Cancel };
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			AcceptButton = ok;
			CancelButton = cancel;

			ClientSize = new Size(520, 320);
			Controls.Add(m_Grid);
			Controls.Add(m_Scale);
			Controls.Add(buttons);
			if (m_Scale.Items.Count > 0)
				m_Scale.SelectedIndex = 0;
		}

		/// <summary>
		/// The edited sizes, without the values left at their defaults.
		/// </summary>
		public ResponsiveSizes Value
		{
			get
			{
				ResponsiveSizes result = m_Value.Clone();
				result.RemoveDefaults();
				return result;
			}
		}

		ResponsiveScaleValues CurrentScale
		{
			get { return m_Scale.SelectedIndex < 0 ? null : m_Value.Values[m_Scale.SelectedIndex]; }
		}

		void LoadScale()
		{
			m_Loading = true;
			m_Grid.Rows.Clear();
			ResponsiveScaleValues scale = CurrentScale;
			if (scale != null)
			{
				for (int row = 0; row < scale.Rows.Count; row++)
				{
					for (int cell = 0; cell < scale.Rows[row].Cells.Count; cell++)
					{
						ResponsiveCellValues values = scale.Rows[row].Cells[cell];
						int index = m_Grid.Rows.Add(row + 1, cell + 1, values.WidthPercentage, values.OffsetPercentage, values.LabelWidthPercentage, values.MovePosition, values.Visible);
						m_Grid.Rows[index].Tag = values;
					}
				}
			}
			m_Loading = false;
		}

		void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (m_Loading || e.RowIndex < 0)
				return;
			ResponsiveCellValues values = m_Grid.Rows[e.RowIndex].Tag as ResponsiveCellValues;
			object cellValue = m_Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
			uint percentage;
			int move;
			switch (m_Grid.Columns[e.ColumnIndex].Name)
			{
				case "Width":
					if (uint.TryParse(Convert.ToString(cellValue), out percentage))
					{
						values.WidthPercentage = percentage;
						values.WidthIsDefault = false;
					}
					break;
				case "Offset":
					if (uint.TryParse(Convert.ToString(cellValue), out percentage))
					{
						values.OffsetPercentage = percentage;
						values.OffsetIsDefault = false;
					}
					break;
				case "LabelWidth":
					if (uint.TryParse(Convert.ToString(cellValue), out percentage))
					{
						values.LabelWidthPercentage = percentage;
						values.LabelWidthIsDefault = false;
					}
					break;
				case "Move":
					if (int.TryParse(Convert.ToString(cellValue), out move))
					{
						values.MovePosition = move;
						values.MoveIsDefault = false;
					}
					break;
				case "Visible":
					values.Visible = Convert.ToBoolean(cellValue);
					values.VisibleIsDefault = false;
					break;
			}
		}
	}
}
