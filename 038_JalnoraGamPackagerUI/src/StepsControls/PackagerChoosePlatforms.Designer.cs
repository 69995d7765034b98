namespace Jalnora.Gam.Packager.UI.StepsControls
{
    partial class PackagerChoosePlatforms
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
            this.ChkListBxAvailablePlatforms = new System.Windows.Forms.CheckedListBox();
            this.TxtChoosePlatforms = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // ChkListBxAvailablePlatforms
            // 
            this.ChkListBxAvailablePlatforms.FormattingEnabled = true;
            this.ChkListBxAvailablePlatforms.Location = new System.Drawing.Point(22, 69);
            this.ChkListBxAvailablePlatforms.Name = "ChkListBxAvailablePlatforms";
            this.ChkListBxAvailablePlatforms.Size = new System.Drawing.Size(411, 259);
            this.ChkListBxAvailablePlatforms.TabIndex = 7;
            // 
            // TxtChoosePlatforms
            // 
            this.TxtChoosePlatforms.BackColor = System.Drawing.SystemColors.Control;
            this.TxtChoosePlatforms.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TxtChoosePlatforms.Location = new System.Drawing.Point(22, 13);
            this.TxtChoosePlatforms.Multiline = true;
            this.TxtChoosePlatforms.Name = "TxtChoosePlatforms";
            this.TxtChoosePlatforms.ReadOnly = true;
            this.TxtChoosePlatforms.Size = new System.Drawing.Size(411, 50);
            this.TxtChoosePlatforms.TabIndex = 8;
            // 
            // PackagerChoosePlatforms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TxtChoosePlatforms);
            this.Controls.Add(this.ChkListBxAvailablePlatforms);
            this.Name = "PackagerChoosePlatforms";
            this.Size = new System.Drawing.Size(453, 352);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckedListBox ChkListBxAvailablePlatforms;
        private System.Windows.Forms.TextBox TxtChoosePlatforms;
    }
}
