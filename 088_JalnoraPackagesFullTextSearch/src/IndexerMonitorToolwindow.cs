/*
 * A tool window that mirrors the shared indexer singleton. It shows the indexer's state, drives a
 * progress bar from the pending queue length, and offers pause and resume buttons. The constructor
 * seeds the display from the indexer's current values, then listens for connect and disconnect
 * events, which attach or detach the queue and state handlers and enable or disable the window.
 * Those handlers may run off the UI thread, so each UI update re-posts itself through the
 * environment's BeginInvoke. Disposal removes all four subscriptions.
 */
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Controls.Basic;
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.FrameworkDE;
using Jalnora.Architecture.Common.Services;
using System.Runtime.InteropServices;

namespace Jalnora.Packages.FullTextSearch
{
    [Guid("0FC4F8B1-6814-4ac2-BB69-8F2B7C358715")]
    public class IndexerMonitorToolwindow : AbstractToolWindow
    {
        public IndexerMonitorToolwindow()
        {
            InitializeComponent();

            Disposed += IndexMonitorDisposed;
            lblstatus.Text = Indexer.Instance.State.ToString();
            // The backlog at open time sets the bar's range, so progress is measured against it.
            progressBar1.Maximum = Indexer.Instance.QueueLength;

            // Exactly one of the two buttons is visible at a time, depending on whether the
            // indexer is paused.
            btnPause.Visible = Indexer.Instance.State != IndexerState.Paused;
            btnResume.Visible = Indexer.Instance.State == IndexerState.Paused;

            btnPause.Click += btnPause_Click;
            btnResume.Click += btnResume_Click;            

            // Handlers are attached right away, and a later Connecting event attaches them again
            // after a disconnect.
            AttachEvents();
            Indexer.Instance.Disconnecting += InstanceDisconnecting;
            Indexer.Instance.Connecting += InstanceConnecting;
        }

        public override Icon Icon
        {
            get { return Images.IndexerMonitor; }
        }

        private void IndexMonitorDisposed(object sender, EventArgs e)
        {
            Indexer.Instance.Disconnecting -= InstanceDisconnecting;
            Indexer.Instance.Connecting -= InstanceConnecting;
            DetachEvents();
        }

        private void InstanceConnecting(object sender, EventArgs e)
        {
            AttachEvents();
        }

        private void InstanceQueueLengthChanged(int length)
        {
            // Queue updates that arrive while disconnected are ignored.
            if (!Indexer.Instance.Connected)
                return;

            if (UIServices.Environment.InvokeRequired)
            {
                // Re-runs this method on the UI thread, where the check above passes.
                UIServices.Environment.BeginInvoke(new Action(() => InstanceQueueLengthChanged(length)));
                return;
            }
            // The range only grows. With Maximum 100 and length 30, the bar shows 70. A length of
            // 120 raises Maximum to 120 and shows 0.
            if (length > progressBar1.Maximum)
                progressBar1.Maximum = length;
            progressBar1.Value = progressBar1.Maximum - length;
        }

        private void InstanceIndexerStateChangedSafe(IndexerState state)
        {
            lblstatus.Text = state.ToString();
            // Button visibility reads the indexer's live state rather than the state passed in.
            btnPause.Visible = Indexer.Instance.State != IndexerState.Paused;
            btnResume.Visible = Indexer.Instance.State == IndexerState.Paused;
            // Any state other than Working empties the bar.
            if (Indexer.Instance.State != IndexerState.Working)
                progressBar1.Value = 0;
        }

        /// <summary>
        /// Marshals to the UI thread before touching controls, and calls the safe variant directly
        /// when already on it.
        /// </summary>
        private void InstanceIndexerStateChanged(IndexerState state)
        {
            if (UIServices.Environment.InvokeRequired)
            {
                UIServices.Environment.BeginInvoke(new Action(() => InstanceIndexerStateChangedSafe(state)));
                return;
            }
            InstanceIndexerStateChangedSafe(state);
        }

        private void AttachEvents()
        {
            Indexer.Instance.QueueLengthChanged += InstanceQueueLengthChanged;
            Indexer.Instance.IndexerStateChanged += InstanceIndexerStateChanged;
            EnableControls();
        }

        private void InstanceDisconnecting(object sender, EventArgs e)
        {
            DetachEvents();
        }

        private void DetachEvents()
        {
            Indexer.Instance.QueueLengthChanged -= InstanceQueueLengthChanged;
            Indexer.Instance.IndexerStateChanged -= InstanceIndexerStateChanged;
            DisableControls();
        }

        /// <summary>
        /// Disabling clears the status label. Enabling does not restore it, so the label stays
        /// blank until the next state change writes it again.
        /// </summary>
        private void DisableControls()
        {
            if (UIServices.Environment.InvokeRequired)
            {
                UIServices.Environment.BeginInvoke(new Action (DisableControls));
                return;
            }
            Enabled = false;
            lblstatus.Text = string.Empty;
        }

        private void EnableControls()
        {
            if (UIServices.Environment.InvokeRequired)
            {
                UIServices.Environment.BeginInvoke(new Action(EnableControls));
                return;
            }
            Enabled = true;
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            Indexer.Instance.UserPauseIndexing();
        }

        private void btnResume_Click(object sender, EventArgs e)
        {
            // Resuming passes the working environment's current design model to the indexer.
            Indexer.Instance.UserResumeIndexing(UIServices.KB.WorkingEnvironment.DesignModel);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndexerMonitorToolwindow));
            this.label7 = new System.Windows.Forms.Label();
            this.progressBar1 = new FlatProgressBar();
            this.btnResume = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.lblstatus = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.BackColor = System.Drawing.SystemColors.Window;
            this.progressBar1.Hiden = false;
            this.progressBar1.Maximum = 0;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.Value = 0;
            // 
            // btnResume
            // 
            resources.ApplyResources(this.btnResume, "btnResume");
            this.btnResume.Name = "btnResume";
            this.btnResume.UseVisualStyleBackColor = true;
            // 
            // btnPause
            // 
            resources.ApplyResources(this.btnPause, "btnPause");
            this.btnPause.Name = "btnPause";
            this.btnPause.UseVisualStyleBackColor = true;
            // 
            // lblstatus
            // 
            resources.ApplyResources(this.lblstatus, "lblstatus");
            this.lblstatus.Name = "lblstatus";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // IndexerMonitorToolwindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnResume);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.lblstatus);
            this.Controls.Add(this.label1);
            this.Name = "IndexerMonitorToolwindow";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label7;
        private FlatProgressBar progressBar1;
        private System.Windows.Forms.Button btnResume;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Label lblstatus;
        private System.Windows.Forms.Label label1;

        #endregion

    }
}
