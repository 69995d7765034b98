/*
 * A borderless wait dialog with a message, a picture and a progress bar, shown modally on its own
 * thread and centred over a parent form. Start opens it. SetMaxium, IncrementProgress and
 * SetMessage may then be called from any thread, since they re-run themselves through Invoke on
 * the dialog's thread. Stop closes it. SetMessage switches the display between the progress bar
 * with its label and the picture.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Jalnora.ReverseEngineering.Controls.Resources;

namespace Jalnora.ReverseEngineering.Controls
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class ProgressForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Form the dialog is positioned over and repainted after closing.
        /// </summary>
        private System.Windows.Forms.Form parentForm;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label MessageTxt;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar progressBar;
        private Panel panel1;
        private PictureBox pictureBox;
        private Label progLabel;
        private System.ComponentModel.IContainer components;

		public ProgressForm(Form parent)
		{
			InitializeComponent();
            parentForm = parent;
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.progLabel = new System.Windows.Forms.Label();
            this.progressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.MessageTxt = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox);
            this.groupBox1.Controls.Add(this.progLabel);
            this.groupBox1.Controls.Add(this.progressBar);
            this.groupBox1.Controls.Add(this.MessageTxt);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // progLabel
            // 
            resources.ApplyResources(this.progLabel, "progLabel");
            this.progLabel.Name = "progLabel";
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // MessageTxt
            // 
            resources.ApplyResources(this.MessageTxt, "MessageTxt");
            this.MessageTxt.Name = "MessageTxt";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // ProgressForm
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void ShowModal()
        {
            this.Visible = false;
		    
            int x = 0;
            int y = 0;

            Point p = parentForm.Location;
            // Worked example: a parent at (100, 200) sized 800 by 600 gives x = 100 + 400 - 170 =
            // 330 and y = 200 + 300 - 50 = 450.
            x = p.X + parentForm.Width/2 - 170;
            y = parentForm.Location.Y + parentForm.Height/2 - 50;
            this.Location = new Point(x, y);
            // ShowDialog blocks this worker thread and runs the dialog's message loop on it, so
            // that thread owns the form's handle.
            this.ShowDialog();
        }
	
        /// <summary>
        /// Runs on the thread that owns the dialog when called from Stop. Any exception from closing or refreshing the parent
        /// is swallowed.
        /// </summary>
        private void CloseDialog()
        {
            try
            {
                this.Visible = false;
                progressBar.Value = 0;
                this.Close();
                parentForm.Refresh();
            }
            catch{}
        }
		
        public void Start()
        {
            MessageTxt.Text = MessagesLabels.InitializingProcess;
            progressBar.Value = 0;
				
            // The caller's thread returns at once and can keep working while the dialog shows.
            Thread mod = new Thread(new ThreadStart(this.ShowModal));
            mod.Start();
        }
	
        public void IncrementProgress(int step)
        {
            if (this.InvokeRequired)
            {
                // Re-enters on the owning thread, where InvokeRequired is false and the value is
                // changed directly.
                this.Invoke(new MethodInvoker(delegate { IncrementProgress(step); }));
                return;
            }
            // Each step is added to the current value with no clamping here.
            progressBar.Value = progressBar.Value + step;
        }
		
        public void SetMessage(string message, bool showProgressBar)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { SetMessage(message, showProgressBar); }));
                return;
            }
            // When showProgressBar is true, the label and bar show and the picture is hidden. When
            // it is false, only the picture shows beside the message.
            pictureBox.Visible = !showProgressBar;
            progLabel.Visible = showProgressBar;
            progressBar.Visible = showProgressBar;
            MessageTxt.Text = message;
        }
		
        public void SetMaxium(int max)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { SetMaxium(max); }));
                return;
            }
            progressBar.Maximum = max;
            // A new maximum also restarts the bar at zero.
            progressBar.Value = 0;
        }
		
        public void Stop()
        {
            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(this.CloseDialog));
            else
                this.CloseDialog();
            // After the dialog closes, the controls return to progress-bar mode with an empty
            // message for a later Start.
            MessageTxt.Text = "";
            pictureBox.Visible = false;
            progLabel.Visible = true;
            progressBar.Visible = true;
        }

        
	}
}
