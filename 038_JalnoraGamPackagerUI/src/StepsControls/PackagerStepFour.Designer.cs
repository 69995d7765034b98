namespace Jalnora.Gam.Packager.UI.StepsControls
{
    partial class PackagerStepFour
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
            this.LblToExport = new System.Windows.Forms.Label();
            this.LblFilePath = new System.Windows.Forms.Label();
            this.LblAppsToExport = new System.Windows.Forms.Label();
            this.LstToDoActions = new System.Windows.Forms.ListBox();
            this.LstAppsToExport = new System.Windows.Forms.ListBox();
            this.LstExportFilePath = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // LblToExport
            // 
            this.LblToExport.AutoSize = true;
            this.LblToExport.Location = new System.Drawing.Point(18, 19);
            this.LblToExport.Name = "LblToExport";
            this.LblToExport.Size = new System.Drawing.Size(197, 13);
            this.LblToExport.TabIndex = 0;
            this.LblToExport.Text = "Is about to perform the following actions:";
            // 
            // LblFilePath
            // 
            this.LblFilePath.AutoSize = true;
            this.LblFilePath.Location = new System.Drawing.Point(18, 219);
            this.LblFilePath.Name = "LblFilePath";
            this.LblFilePath.Size = new System.Drawing.Size(115, 13);
            this.LblFilePath.TabIndex = 3;
            this.LblFilePath.Text = "Result will be saved in:";
            // 
            // LblAppsToExport
            // 
            this.LblAppsToExport.AutoSize = true;
            this.LblAppsToExport.Location = new System.Drawing.Point(18, 122);
            this.LblAppsToExport.Name = "LblAppsToExport";
            this.LblAppsToExport.Size = new System.Drawing.Size(167, 13);
            this.LblAppsToExport.TabIndex = 4;
            this.LblAppsToExport.Text = "Next applications will be exported:";
            // 
            // LstToDoActions
            // 
            this.LstToDoActions.Enabled = false;
            this.LstToDoActions.FormattingEnabled = true;
            this.LstToDoActions.Location = new System.Drawing.Point(21, 35);
            this.LstToDoActions.Name = "LstToDoActions";
            this.LstToDoActions.Size = new System.Drawing.Size(414, 69);
            this.LstToDoActions.TabIndex = 5;
            // 
            // LstAppsToExport
            // 
            this.LstAppsToExport.Enabled = false;
            this.LstAppsToExport.FormattingEnabled = true;
            this.LstAppsToExport.Location = new System.Drawing.Point(21, 139);
            this.LstAppsToExport.Name = "LstAppsToExport";
            this.LstAppsToExport.Size = new System.Drawing.Size(412, 56);
            this.LstAppsToExport.TabIndex = 6;
            // 
            // LstExportFilePath
            // 
            this.LstExportFilePath.Enabled = false;
            this.LstExportFilePath.FormattingEnabled = true;
            this.LstExportFilePath.Location = new System.Drawing.Point(21, 236);
            this.LstExportFilePath.Name = "LstExportFilePath";
            this.LstExportFilePath.Size = new System.Drawing.Size(412, 17);
            this.LstExportFilePath.TabIndex = 7;
            // 
            // PackagerStepFour
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LstExportFilePath);
            this.Controls.Add(this.LstAppsToExport);
            this.Controls.Add(this.LstToDoActions);
            this.Controls.Add(this.LblAppsToExport);
            this.Controls.Add(this.LblFilePath);
            this.Controls.Add(this.LblToExport);
            this.Name = "PackagerStepFour";
            this.Size = new System.Drawing.Size(453, 352);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LblToExport;
        private System.Windows.Forms.Label LblFilePath;
        private System.Windows.Forms.Label LblAppsToExport;
        private System.Windows.Forms.ListBox LstToDoActions;
        private System.Windows.Forms.ListBox LstAppsToExport;
        private System.Windows.Forms.ListBox LstExportFilePath;
    }
}
