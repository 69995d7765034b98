namespace Jalnora.Gam.Packager.UI.StepsControls
{
    partial class PackagerStepFive
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.LstBoxOutput = new System.Windows.Forms.ListBox();
            this.LnkLabelShowLog = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Exporting your configuration";
            // 
            // LstBoxOutput
            // 
            this.LstBoxOutput.FormattingEnabled = true;
            this.LstBoxOutput.HorizontalScrollbar = true;
            this.LstBoxOutput.Location = new System.Drawing.Point(18, 44);
            this.LstBoxOutput.Name = "LstBoxOutput";
            this.LstBoxOutput.Size = new System.Drawing.Size(417, 251);
            this.LstBoxOutput.TabIndex = 6;
            // 
            // LnkLabelShowLog
            // 
            this.LnkLabelShowLog.AutoSize = true;
            this.LnkLabelShowLog.Location = new System.Drawing.Point(15, 311);
            this.LnkLabelShowLog.Name = "LnkLabelShowLog";
            this.LnkLabelShowLog.Size = new System.Drawing.Size(55, 13);
            this.LnkLabelShowLog.TabIndex = 10;
            this.LnkLabelShowLog.TabStop = true;
            this.LnkLabelShowLog.Text = "linkLabel1";
            this.LnkLabelShowLog.Click += new System.EventHandler(this.LnkLabelShowLog_Click);
            // 
            // PackagerStepFive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LnkLabelShowLog);
            this.Controls.Add(this.LstBoxOutput);
            this.Controls.Add(this.label1);
            this.Name = "PackagerStepFive";
            this.Size = new System.Drawing.Size(453, 352);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PackagerStepFive_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox LstBoxOutput;
        private System.Windows.Forms.LinkLabel LnkLabelShowLog;
    }
}
