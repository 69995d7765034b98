namespace Jalnora.Gam.Packager.UI
{
    partial class DlgAbout
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnOk = new System.Windows.Forms.Button();
            this.LblProdName = new System.Windows.Forms.Label();
            this.LblProdVersion = new System.Windows.Forms.Label();
            this.LblProdCopyright = new System.Windows.Forms.Label();
            this.LblToolVersion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(106, 148);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 1;
            this.BtnOk.Text = "&OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // LblProdName
            // 
            this.LblProdName.AutoSize = true;
            this.LblProdName.Location = new System.Drawing.Point(16, 9);
            this.LblProdName.Name = "LblProdName";
            this.LblProdName.Size = new System.Drawing.Size(179, 13);
            this.LblProdName.TabIndex = 2;
            this.LblProdName.Text = "EldeRen Access Manager Deployer";
            // 
            // LblProdVersion
            // 
            this.LblProdVersion.AutoSize = true;
            this.LblProdVersion.Location = new System.Drawing.Point(16, 41);
            this.LblProdVersion.Name = "LblProdVersion";
            this.LblProdVersion.Size = new System.Drawing.Size(99, 13);
            this.LblProdVersion.TabIndex = 3;
            this.LblProdVersion.Text = "GAM Version: 3.0.5";
            // 
            // LblProdCopyright
            // 
            this.LblProdCopyright.AutoSize = true;
            this.LblProdCopyright.Location = new System.Drawing.Point(16, 106);
            this.LblProdCopyright.Name = "LblProdCopyright";
            this.LblProdCopyright.Size = new System.Drawing.Size(120, 13);
            this.LblProdCopyright.TabIndex = 4;
            this.LblProdCopyright.Text = "Copyright (c) 1088-2012";
            // 
            // LblToolVersion
            // 
            this.LblToolVersion.AutoSize = true;
            this.LblToolVersion.Location = new System.Drawing.Point(16, 73);
            this.LblToolVersion.Name = "LblToolVersion";
            this.LblToolVersion.Size = new System.Drawing.Size(153, 13);
            this.LblToolVersion.TabIndex = 6;
            this.LblToolVersion.Text = "GAM Deployer Version: 1.0.0.1";
            // 
            // DlgAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(299, 183);
            this.Controls.Add(this.LblToolVersion);
            this.Controls.Add(this.LblProdCopyright);
            this.Controls.Add(this.LblProdVersion);
            this.Controls.Add(this.LblProdName);
            this.Controls.Add(this.BtnOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About EldeRen Access Manager Deployer";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DlgAbout_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Label LblProdName;
        private System.Windows.Forms.Label LblProdVersion;
        private System.Windows.Forms.Label LblProdCopyright;
        private System.Windows.Forms.Label LblToolVersion;
    }
}
