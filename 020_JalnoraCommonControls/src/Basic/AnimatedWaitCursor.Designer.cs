#pragma warning disable 1591

namespace Jalnora.Common.Controls.Basic
{
    partial class AnimatedWaitCursor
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.errorPB = new System.Windows.Forms.PictureBox();
            this.successPB = new System.Windows.Forms.PictureBox();
            this.pausedPB = new System.Windows.Forms.PictureBox();
            this.warningPB = new System.Windows.Forms.PictureBox();
            this.runningPB = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.successPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pausedPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runningPB)).BeginInit();
            this.SuspendLayout();
            // 
            // errorPB
            // 
            this.errorPB.Image = global::Jalnora.Common.Controls.Resources.Resources.Error;
            this.errorPB.Location = new System.Drawing.Point(75, 63);
            this.errorPB.Name = "errorPB";
            this.errorPB.Size = new System.Drawing.Size(30, 23);
            this.errorPB.TabIndex = 4;
            this.errorPB.TabStop = false;
            this.errorPB.Visible = false;
            // 
            // successPB
            // 
            this.successPB.Image = global::Jalnora.Common.Controls.Resources.Resources.OK;
            this.successPB.Location = new System.Drawing.Point(33, 89);
            this.successPB.Name = "successPB";
            this.successPB.Size = new System.Drawing.Size(36, 31);
            this.successPB.TabIndex = 3;
            this.successPB.TabStop = false;
            this.successPB.Visible = false;
            // 
            // pausedPB
            // 
            this.pausedPB.Image = global::Jalnora.Common.Controls.Resources.Resources.Wait;
            this.pausedPB.Location = new System.Drawing.Point(27, 49);
            this.pausedPB.Name = "pausedPB";
            this.pausedPB.Size = new System.Drawing.Size(30, 22);
            this.pausedPB.TabIndex = 2;
            this.pausedPB.TabStop = false;
            this.pausedPB.Visible = false;
            // 
            // warningPB
            // 
            this.warningPB.Image = global::Jalnora.Common.Controls.Resources.Resources.Warning;
            this.warningPB.Location = new System.Drawing.Point(33, 0);
            this.warningPB.Name = "warningPB";
            this.warningPB.Size = new System.Drawing.Size(24, 22);
            this.warningPB.TabIndex = 1;
            this.warningPB.TabStop = false;
            this.warningPB.Visible = false;
            // 
            // runningPB
            // 
            this.runningPB.Image = global::Jalnora.Common.Controls.Resources.Resources.LoadInfo;
            this.runningPB.Location = new System.Drawing.Point(0, 0);
            this.runningPB.Name = "runningPB";
            this.runningPB.Size = new System.Drawing.Size(27, 19);
            this.runningPB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.runningPB.TabIndex = 0;
            this.runningPB.TabStop = false;
            this.runningPB.Visible = false;
            // 
            // AnimatedWaitCursor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.errorPB);
            this.Controls.Add(this.successPB);
            this.Controls.Add(this.pausedPB);
            this.Controls.Add(this.warningPB);
            this.Controls.Add(this.runningPB);
            this.Name = "AnimatedWaitCursor";
            ((System.ComponentModel.ISupportInitialize)(this.errorPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.successPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pausedPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.runningPB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox runningPB;
        private System.Windows.Forms.PictureBox warningPB;
        private System.Windows.Forms.PictureBox pausedPB;
        private System.Windows.Forms.PictureBox successPB;
        private System.Windows.Forms.PictureBox errorPB;
    }
}

#pragma warning restore 1591
