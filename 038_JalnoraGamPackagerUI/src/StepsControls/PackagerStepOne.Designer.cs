namespace Jalnora.Gam.Packager.UI.StepsControls
{
    partial class PackagerStepOne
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
            this.RdBtnFullExport = new System.Windows.Forms.RadioButton();
            this.RdBtnCustomExport = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // RdBtnFullExport
            // 
            this.RdBtnFullExport.AutoSize = true;
            this.RdBtnFullExport.Checked = true;
            this.RdBtnFullExport.Location = new System.Drawing.Point(37, 70);
            this.RdBtnFullExport.Name = "RdBtnFullExport";
            this.RdBtnFullExport.Size = new System.Drawing.Size(73, 17);
            this.RdBtnFullExport.TabIndex = 0;
            this.RdBtnFullExport.TabStop = true;
            this.RdBtnFullExport.Text = "Full export";
            this.RdBtnFullExport.UseVisualStyleBackColor = true;
            // 
            // RdBtnCustomExport
            // 
            this.RdBtnCustomExport.AutoSize = true;
            this.RdBtnCustomExport.Location = new System.Drawing.Point(37, 110);
            this.RdBtnCustomExport.Name = "RdBtnCustomExport";
            this.RdBtnCustomExport.Size = new System.Drawing.Size(92, 17);
            this.RdBtnCustomExport.TabIndex = 1;
            this.RdBtnCustomExport.Text = "Custom export";
            this.RdBtnCustomExport.UseVisualStyleBackColor = true;
            // 
            // PackagerStepOne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RdBtnCustomExport);
            this.Controls.Add(this.RdBtnFullExport);
            this.Name = "PackagerStepOne";
            this.Size = new System.Drawing.Size(453, 352);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton RdBtnFullExport;
        private System.Windows.Forms.RadioButton RdBtnCustomExport;
    }
}
