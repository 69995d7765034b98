/*
 * A small fixed-size form for typing a new event name, closed with OK or Cancel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// Asks the name of a new user event; OK returns it in EventName (trimmed, possibly empty).
	/// </summary>
	public class NewEventDialog : Form
	{
		/// <summary>
		/// Docked to the top. Because the label is added after it and docks first, the label sits
		/// above this box.
		/// </summary>
		readonly TextBox m_Name = new TextBox { Dock = DockStyle.Top };

		public NewEventDialog()
		{
			Text = "New event";
			ClientSize = new Size(320, 90);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			Controls.Add(m_Name);
			Controls.Add(new Label { Dock = DockStyle.Top, Text = "Event name:" });
			Controls.Add(buttons);
			// Enter confirms and Escape cancels; each button's DialogResult closes the form when
			// it is shown with ShowDialog.
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public string EventName
		{
			get { return m_Name.Text.Trim(); }
		}
	}
}
