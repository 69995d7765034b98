/*
 * Fixed dialog that shows how many performance messages Session.Instance has captured, refreshed
 * by a timer every 500 ms once the form is shown. A single button is both the accept and the
 * cancel button, so clicking it, Enter or Esc all close the dialog with DialogResult.OK. The timer
 * is disposed with the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Debugx.Common;

namespace Jalnora.Packages.Debugx.UI.Performance
{
	/// <summary>
	/// Shown while the session captures the programs' steps (coverage and performance tests): it
	/// counts the captured messages and ends the capture when closed.
	/// </summary>
	public class CapturingWindow : Form
	{
		private Label m_count;
		private Timer m_timer;

		public CapturingWindow()
		{
			// The caption reuses a menu text; removing '&' drops its access-key marker.
			Text = Resources.Resources.MMStartCapture.Replace("&", "");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ClientSize = new Size(320, 110);

			PictureBox picture = new PictureBox();
			picture.Image = Properties.Resources.capturing;
			picture.Location = new Point(12, 12);
			picture.Size = new Size(48, 48);
			Controls.Add(picture);

			m_count = new Label();
			m_count.Location = new Point(72, 24);
			m_count.AutoSize = true;
			Controls.Add(m_count);

			Button stop = new Button();
			stop.Text = Resources.Resources.Stopexecutioncapture;
			stop.DialogResult = DialogResult.OK;
			stop.Location = new Point(72, 70);
			stop.Width = 236;
			Controls.Add(stop);
			AcceptButton = stop;
			CancelButton = stop;

			m_timer = new Timer();
			m_timer.Interval = 500;
			m_timer.Tick += new EventHandler(Timer_Tick);
			// Sets the label once here so it is not empty before the first tick.
			ShowCount();
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Started only in OnShown, so no tick runs before the form is on screen.
			m_timer.Start();
		}

		private void Timer_Tick(object sender, EventArgs e)
		{
			ShowCount();
		}

		private void ShowCount()
		{
			m_count.Text = string.Format("{0} messages captured", Session.Instance.PerformanceMessagesCount);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
