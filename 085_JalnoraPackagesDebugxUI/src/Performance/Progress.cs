/*
 * Shows a small borderless progress window that runs one task in the background and reports on it.
 * When the form loads, it starts a BackgroundWorker that calls the task's Run method and passes
 * the form itself as the progress listener. The task sets the maximum and current values from the
 * worker thread, and each setter moves the update onto the UI thread. When the worker finishes,
 * the form closes itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Debugx.Common.Performance;

namespace Jalnora.Packages.Debugx.UI.Performance
{
	public class Progress : Form, IProgressListener
	{
		/// <summary>
		/// SetCurrent and SetMax share this signature, so each can send itself to the UI thread
		/// with its int argument.
		/// </summary>
		private delegate void SetValueDelegate (int value);
		private ITask m_task;
		private IContainer components;
		private Label label1;
		private ProgressBar progressBar1;

		public Progress ()
		{
			this.InitializeComponent ();
		}

		public void SetCurrent (int current)
		{
			// When this is called off the UI thread, the method calls itself again through
			// UIServices.Environment and returns, so the bar is only changed on that thread.
			if (UIServices.Environment.InvokeRequired)
			{
				UIServices.Environment.Invoke (new SetValueDelegate (this.SetCurrent), new object[]{current});
				return;
			}
			// ProgressBar rejects a value outside Minimum..Maximum, so SetMax should come first:
			// with max 50, a current of 60 throws.
			this.progressBar1.Value = current;
		}

		/// <summary>
		/// This must be set before the form loads, because bg_DoWork runs whatever task is stored
		/// here.
		/// </summary>
		internal ITask Task
		{
			set
			{
				this.m_task = value;
			}
		}

		public void SetMax (int max)
		{
			if (UIServices.Environment.InvokeRequired)
			{
				UIServices.Environment.Invoke (new SetValueDelegate (this.SetMax), new object[]{max});
				return;
			}
			this.progressBar1.Maximum = max;
		}

		public int Total
		{
			set
			{
				this.SetMax (value);
			}
		}

		public int Current
		{
			set
			{
				this.SetCurrent (value);
			}
		}

		private void Progress_Load (object sender, EventArgs e)
		{
			BackgroundWorker backgroundWorker = new BackgroundWorker ();
			backgroundWorker.DoWork += new DoWorkEventHandler (this.bg_DoWork);
			backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler (this.bg_RunWorkerCompleted);
			backgroundWorker.RunWorkerAsync ();
		}

		/// <summary>
		/// BackgroundWorker also raises this when the task throws, putting the exception in
		/// e.Error, so the form closes either way.
		/// </summary>
		private void bg_RunWorkerCompleted (object sender, RunWorkerCompletedEventArgs e)
		{
			this.CloseProgress ();
		}

		private void bg_DoWork (object sender, DoWorkEventArgs e)
		{
			this.m_task.Run (this);
		}

		private void CloseProgress ()
		{
			this.Close();
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose ();
			}
			base.Dispose (disposing);
		}

		private void InitializeComponent ()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager (typeof(Progress));
			this.label1 = new Label ();
			this.progressBar1 = new ProgressBar ();
			this.SuspendLayout ();
			componentResourceManager.ApplyResources (this.label1, "label1");
			this.label1.ForeColor = Color.SteelBlue;
			this.label1.Name = "label1";
			componentResourceManager.ApplyResources (this.progressBar1, "progressBar1");
			this.progressBar1.Name = "progressBar1";
			this.BackColor = SystemColors.Window;
			componentResourceManager.ApplyResources (this, "$this");
			this.ControlBox = false;
			this.Controls.Add (this.progressBar1);
			this.Controls.Add (this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Name = "Progress";
			this.ShowInTaskbar = false;
			this.Load += new EventHandler (this.Progress_Load);
			this.ResumeLayout (false);
			this.PerformLayout ();
		}
	}
}
