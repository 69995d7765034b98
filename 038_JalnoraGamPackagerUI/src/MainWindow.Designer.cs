namespace Jalnora.Gam.Packager.UI
{
    partial class MainWindow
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.PnlTitle = new System.Windows.Forms.Panel();
            this.LblStepDsc = new System.Windows.Forms.Label();
            this.LblStep = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.PnlSeparator1 = new System.Windows.Forms.Panel();
            this.PnlPage = new System.Windows.Forms.Panel();
            this.PnlSeparator2 = new System.Windows.Forms.Panel();
            this.BtnPrev = new System.Windows.Forms.Button();
            this.BtnNext = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.PnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlTitle
            // 
            this.PnlTitle.BackColor = System.Drawing.Color.White;
            this.PnlTitle.Controls.Add(this.LblStepDsc);
            this.PnlTitle.Controls.Add(this.LblStep);
            this.PnlTitle.Controls.Add(this.pictureBox1);
            this.PnlTitle.Location = new System.Drawing.Point(0, 0);
            this.PnlTitle.Name = "PnlTitle";
            this.PnlTitle.Size = new System.Drawing.Size(478, 65);
            this.PnlTitle.TabIndex = 0;
            // 
            // LblStep
            // 
            this.LblStep.AutoSize = true;
            this.LblStep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.LblStep.Location = new System.Drawing.Point(12, 12);
            this.LblStep.Name = "LblStep";
            this.LblStep.Size = new System.Drawing.Size(100, 13);
            this.LblStep.TabIndex = 0;
            // 
            // LblStepDsc
            // 
            this.LblStepDsc.AutoSize = true;
            this.LblStepDsc.Location = new System.Drawing.Point(24, 35);
            this.LblStepDsc.Name = "LblStepDsc";
            this.LblStepDsc.Size = new System.Drawing.Size(100, 13);
            this.LblStepDsc.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Jalnora.Gam.Packager.UI.Properties.Resources.gam;
            this.pictureBox1.Location = new System.Drawing.Point(410, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(55, 55);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // PnlSeparator1
            // 
            this.PnlSeparator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PnlSeparator1.Location = new System.Drawing.Point(0, 65);
            this.PnlSeparator1.Name = "PnlSeparator1";
            this.PnlSeparator1.Size = new System.Drawing.Size(478, 2);
            this.PnlSeparator1.TabIndex = 1;
            // 
            // PnlPage
            // 
            this.PnlPage.Location = new System.Drawing.Point(12, 80);
            this.PnlPage.Name = "PnlPage";
            this.PnlPage.Size = new System.Drawing.Size(449, 348);
            this.PnlPage.TabIndex = 2;
            // 
            // PnlSeparator2
            // 
            this.PnlSeparator2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PnlSeparator2.Location = new System.Drawing.Point(0, 450);
            this.PnlSeparator2.Name = "PnlSeparator2";
            this.PnlSeparator2.Size = new System.Drawing.Size(478, 2);
            this.PnlSeparator2.TabIndex = 3;
            // 
            // BtnPrev
            // 
            this.BtnPrev.Location = new System.Drawing.Point(228, 465);
            this.BtnPrev.Name = "BtnPrev";
            this.BtnPrev.Size = new System.Drawing.Size(75, 23);
            this.BtnPrev.TabIndex = 4;
            this.BtnPrev.UseVisualStyleBackColor = true;
            this.BtnPrev.Click += new System.EventHandler(this.BtnPrev_Click);
            // 
            // BtnNext
            // 
            this.BtnNext.Location = new System.Drawing.Point(309, 465);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(75, 23);
            this.BtnNext.TabIndex = 5;
            this.BtnNext.UseVisualStyleBackColor = true;
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(390, 465);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 6;
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 500);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnNext);
            this.Controls.Add(this.BtnPrev);
            this.Controls.Add(this.PnlSeparator2);
            this.Controls.Add(this.PnlPage);
            this.Controls.Add(this.PnlSeparator1);
            this.Controls.Add(this.PnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.PnlTitle.ResumeLayout(false);
            this.PnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel PnlTitle;
        private System.Windows.Forms.Label LblStepDsc;
        private System.Windows.Forms.Label LblStep;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel PnlSeparator1;
        private System.Windows.Forms.Panel PnlPage;
        private System.Windows.Forms.Panel PnlSeparator2;
        private System.Windows.Forms.Button BtnPrev;
        private System.Windows.Forms.Button BtnNext;
        private System.Windows.Forms.Button BtnCancel;
    }
}
