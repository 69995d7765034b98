namespace Jalnora.Gam.Packager.UI.StepsControls
{
    partial class PackagerStepTwo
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
            this.LblApplications = new System.Windows.Forms.Label();
            this.ChkLstApplications = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // LblApplications
            // 
            this.LblApplications.AutoSize = true;
            this.LblApplications.Location = new System.Drawing.Point(3, 9);
            this.LblApplications.Name = "LblApplications";
            this.LblApplications.Size = new System.Drawing.Size(180, 13);
            this.LblApplications.TabIndex = 0;
            this.LblApplications.Text = "Select the applications to export:";
            // 
            // ChkLstApplications
            // 
            this.ChkLstApplications.CheckOnClick = true;
            this.ChkLstApplications.FormattingEnabled = true;
            this.ChkLstApplications.Location = new System.Drawing.Point(6, 32);
            this.ChkLstApplications.Name = "ChkLstApplications";
            this.ChkLstApplications.Size = new System.Drawing.Size(437, 304);
            this.ChkLstApplications.TabIndex = 1;
            // 
            // PackagerStepTwo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ChkLstApplications);
            this.Controls.Add(this.LblApplications);
            this.Name = "PackagerStepTwo";
            this.Size = new System.Drawing.Size(449, 348);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LblApplications;
        private System.Windows.Forms.CheckedListBox ChkLstApplications;
    }
}
