using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// A dialog holding the data part editor of a controller (the panel's actions), titled as given.
	/// </summary>
	public class SelectDataPart : Form
	{
		public SelectDataPart(DataPartController controller, string title)
		{
			Text = title;
			ShowInTaskbar = false;
			MinimizeBox = false;
			MaximizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 320);

			Button close = new Button();
			close.Text = "Close";
			close.DialogResult = DialogResult.OK;
			close.Dock = DockStyle.Bottom;

			Controls.Add(new DataPartEditor(controller));
			Controls.Add(close);
			AcceptButton = close;
			CancelButton = close;
		}
	}
}
