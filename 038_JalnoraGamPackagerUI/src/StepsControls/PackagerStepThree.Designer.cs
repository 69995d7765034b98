namespace Jalnora.Gam.Packager.UI.StepsControls
{
    partial class PackagerStepThree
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
            this.LblHelp = new System.Windows.Forms.Label();
            this.TxtFilePath = new System.Windows.Forms.TextBox();
            this.BtnBrowse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblHelp
            // 
            this.LblHelp.AutoSize = true;
            this.LblHelp.Location = new System.Drawing.Point(27, 34);
            this.LblHelp.Name = "LblHelp";
            this.LblHelp.Size = new System.Drawing.Size(169, 13);
            this.LblHelp.TabIndex = 0;
            this.LblHelp.Text = "Choose where save exported data";
            // 
            // TxtFilePath
            // 
            this.TxtFilePath.Location = new System.Drawing.Point(30, 62);
            this.TxtFilePath.Name = "TxtFilePath";
            this.TxtFilePath.Size = new System.Drawing.Size(299, 20);
            this.TxtFilePath.TabIndex = 1;
            this.TxtFilePath.Leave += new System.EventHandler(this.TxtFilePath_Leave);
            // 
            // BtnBrowse
            // 
            this.BtnBrowse.Location = new System.Drawing.Point(357, 60);
            this.BtnBrowse.Name = "BtnBrowse";
            this.BtnBrowse.Size = new System.Drawing.Size(75, 23);
            this.BtnBrowse.TabIndex = 2;
            this.BtnBrowse.Text = "Browse";
            this.BtnBrowse.UseVisualStyleBackColor = true;
            this.BtnBrowse.Click += new System.EventHandler(this.BtnBrowse_Click);
            // 
            // PackagerStepThree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BtnBrowse);
            this.Controls.Add(this.TxtFilePath);
            this.Controls.Add(this.LblHelp);
            this.Name = "PackagerStepThree";
            this.Size = new System.Drawing.Size(453, 352);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LblHelp;
        private System.Windows.Forms.TextBox TxtFilePath;
        private System.Windows.Forms.Button BtnBrowse;
    }
}
