using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalnora.EldeRen.Inspectors
{
	/// <summary>
	/// Asks for the values of a structure parameter's fields before a BAPI runs: one grid row per
	/// field (UIHelpers.fillGrid's columns: #, name, type, value); OK gives the values by field name.
	/// </summary>
	public class ParametersDialog : Form
	{
		private const int NameColumn = 2;
		private const int ValueColumn = 4;
		private readonly DataGridView m_Grid = new DataGridView();

		public ParametersDialog()
		{
			Text = global::EnterpriseInspector.Properties.Resources.Name;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(460, 320);
			m_Grid.SetBounds(12, 12, 436, 260);
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(290, 285, 75, 23);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(370, 285, 75, 23);
			Controls.AddRange(new Control[] { m_Grid, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public void fillParameterGrid(List<BAPIParameter> parameters)
		{
			UIHelpers.fillGrid(parameters, m_Grid, true, false);
		}

		/// <summary>
		/// Shows the values given (by field name); null leaves the grid as it is.
		/// </summary>
		public void setValues(SAPItem values)
		{
			if (values == null)
				return;
			foreach (DataGridViewRow row in m_Grid.Rows)
			{
				string name = row.Cells[NameColumn].Value as string;
				string value;
				if (name != null && values.TryGetValue(name, out value))
					row.Cells[ValueColumn].Value = value;
			}
		}

		public SAPItem getValues(List<BAPIParameter> parameters)
		{
			SAPItem values = new SAPItem();
			foreach (DataGridViewRow row in m_Grid.Rows)
			{
				string name = row.Cells[NameColumn].Value as string;
				if (name != null)
					values[name] = row.Cells[ValueColumn].Value == null ? "" : row.Cells[ValueColumn].Value.ToString();
			}
			return values;
		}
	}
}
