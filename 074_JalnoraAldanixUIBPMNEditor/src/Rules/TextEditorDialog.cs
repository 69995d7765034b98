using System;
using System.Windows.Forms;
using Jalnora.FrameworkDE.Text;

namespace Jalnora.Aldanix.UI.BPMNEditor.Rules
{
	/// <summary>
	/// The rule editor's dialog: a text editor (the IDE's StandaloneTextEditor) with OK and Cancel.
	/// OK is taken only when the SourceValidator, if any, accepts the text; otherwise its message
	/// is shown and the dialog stays open. A read-only dialog shows the text with a Close button.
	/// </summary>
	public class TextEditorDialog : Form
	{
		private readonly StandaloneTextEditor m_TextEditorControl;
		private readonly Button m_OkButton;
		private readonly Button m_CancelButton;

		public TextEditorDialog(string title, bool readOnly)
		{
			Text = title;
			ClientSize = new System.Drawing.Size(520, 320);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;

			m_TextEditorControl = new StandaloneTextEditor { Dock = DockStyle.Fill };
			m_OkButton = new Button { Text = "OK", DialogResult = DialogResult.None, Visible = !readOnly };
			m_OkButton.Click += OkButton_Click;
			m_CancelButton = new Button { Text = readOnly ? "Close" : "Cancel", DialogResult = DialogResult.Cancel };

			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
			buttons.Controls.Add(m_CancelButton);
			buttons.Controls.Add(m_OkButton);

			Controls.Add(m_TextEditorControl);
			Controls.Add(buttons);
			AcceptButton = readOnly ? null : m_OkButton;
			CancelButton = m_CancelButton;
		}

		public StandaloneTextEditor TextEditorControl
		{
			get { return m_TextEditorControl; }
		}

		public ISourceValidator SourceValidator { get; set; }

		private void OkButton_Click(object sender, EventArgs e)
		{
			string errorMessage;
			if (SourceValidator != null && !SourceValidator.Validate(m_TextEditorControl.Source, out errorMessage))
			{
				MessageBox.Show(this, errorMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
