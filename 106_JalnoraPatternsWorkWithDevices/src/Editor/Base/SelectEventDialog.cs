using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Asks for the event of an action: one of the element's valid events, or a new name written in
	/// (as NewEventDialog asks for a new one).
	/// </summary>
	public class SelectEventDialog : Form
	{
		readonly ComboBox m_Name = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDown };

		public SelectEventDialog(IEnumerable<string> eventNames)
		{
			Text = "Select event";
			ClientSize = new Size(320, 90);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			if (eventNames != null)
			{
				foreach (string eventName in eventNames)
					m_Name.Items.Add(eventName);
			}
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			Controls.Add(m_Name);
			Controls.Add(new Label { Dock = DockStyle.Top, Text = "Event:" });
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public string EventName
		{
			get { return m_Name.Text.Trim(); }
		}
	}
}
