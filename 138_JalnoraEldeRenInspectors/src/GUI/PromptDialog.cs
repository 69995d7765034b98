using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalnora.EldeRen.Inspectors
{
	/// <summary>
	/// Picks a business object instance: the rows a prompt gave (setPromptData), or, when there is
	/// no prompt method result to preload, the prompt function's parameters to fill and Search to run
	/// it (Executer.executePrompt); OK gives the chosen row.
	/// </summary>
	public class PromptDialog : Form
	{
		private const int MaxRows = 1000;
		private readonly DataGridView m_Parameters = new DataGridView();
		private readonly DataGridView m_Result = new DataGridView();
		private readonly Button m_Search = new Button();
		private List<BAPIParameter> m_PromptParameters = new List<BAPIParameter>();
		private SAPData m_Data = new SAPData();

		public PromptDialog()
		{
			Text = global::EnterpriseInspector.Properties.Resources.Name;
			ClientSize = new System.Drawing.Size(520, 420);
			m_Parameters.SetBounds(12, 12, 496, 120);
			m_Search.Text = "Search";
			m_Search.SetBounds(433, 138, 75, 23);
			m_Search.Click += delegate { Search(); };
			m_Result.SetBounds(12, 167, 496, 210);
			m_Result.ReadOnly = true;
			m_Result.AllowUserToAddRows = false;
			m_Result.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			m_Result.MultiSelect = false;
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(353, 387, 75, 23);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(433, 387, 75, 23);
			Controls.AddRange(new Control[] { m_Parameters, m_Search, m_Result, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public BAPIFunction PromptFunction { get; set; }

		public EnterpriseExecution Executer { get; set; }

		/// <summary>
		/// True when the rows are given (setPromptData); then there are no parameters to fill.
		/// </summary>
		public bool PreloadData
		{
			get { return !m_Search.Visible; }
			set { m_Search.Visible = m_Parameters.Visible = !value; }
		}

		public void fillGridParams(List<BAPIParameter> parameters)
		{
			m_PromptParameters = parameters ?? new List<BAPIParameter>();
			UIHelpers.fillGrid(m_PromptParameters, m_Parameters, true, false);
		}

		public void setPromptData(SAPData data)
		{
			m_Data = data ?? new SAPData();
			m_Result.Columns.Clear();
			m_Result.Rows.Clear();
			UIHelpers.createAndFillGrid(m_Result, null, m_Data);
		}

		private void Search()
		{
			setPromptData(Executer.executePrompt(PromptFunction, m_PromptParameters, PromptFunction.ParentClass, MaxRows, false));
		}

		public void adjustToGrid()
		{
			m_Result.AutoResizeColumns();
		}

		/// <summary>
		/// The chosen row's values by column name; null when no row is chosen.
		/// </summary>
		public SAPItem getPromptValue()
		{
			if (m_Result.CurrentRow == null)
				return null;
			SAPItem item = new SAPItem();
			foreach (DataGridViewColumn column in m_Result.Columns)
			{
				object value = m_Result.CurrentRow.Cells[column.Index].Value;
				item[column.Name] = value == null ? "" : value.ToString();
			}
			return item;
		}

		/// <summary>
		/// The column that holds an instance's key: the first one of the rows.
		/// </summary>
		public string getKeyString()
		{
			return m_Result.Columns.Count > 0 ? m_Result.Columns[0].Name : "";
		}
	}
}
