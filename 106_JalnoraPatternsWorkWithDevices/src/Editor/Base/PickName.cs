using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Asks for a name (of an action, an order, a section...): the prompt is the caption given, OK is
	/// enabled once a name is written, and ItemName holds it (trimmed).
	/// </summary>
	public class PickName : Form
	{
		private Label m_Prompt;
		private TextBox m_Name;
		private Button m_Ok;
		private Button m_Cancel;

		public PickName(string prompt)
		{
			Text = prompt;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 96);

			m_Prompt = new Label { Text = prompt, Location = new Point(10, 10), AutoSize = true };
			m_Name = new TextBox { Location = new Point(10, 32), Width = 300 };
			m_Ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(154, 62), Enabled = false };
			m_Cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 62) };
			m_Name.TextChanged += delegate { m_Ok.Enabled = ItemName.Length > 0; };

			Controls.AddRange(new Control[] { m_Prompt, m_Name, m_Ok, m_Cancel });
			AcceptButton = m_Ok;
			CancelButton = m_Cancel;
		}

		public string ItemName
		{
			get { return m_Name.Text.Trim(); }
			set { m_Name.Text = value; }
		}
	}
}
