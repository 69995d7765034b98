using System;

namespace Jalnora.Common.Helpers.SharedMemory
{
    partial class QueueInspector
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SplitContainer = new System.Windows.Forms.SplitContainer();
            this.SendQueueListBox = new System.Windows.Forms.ListBox();
            this.RecvQueueListBox = new System.Windows.Forms.ListBox();
            this.Timer = new System.Windows.Forms.Timer(this.components);
            this.btnEnable = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnFreezeSend = new System.Windows.Forms.Button();
            this.btnFreezeRecv = new System.Windows.Forms.Button();
            this.chkAutoFreeze = new System.Windows.Forms.CheckBox();
            this.btnUpdateNow = new System.Windows.Forms.Button();
            this.btnOneMsgSend = new System.Windows.Forms.Button();
            this.btnOneMsgRecv = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SplitContainer.Panel1.SuspendLayout();
            this.SplitContainer.Panel2.SuspendLayout();
            this.SplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.SplitContainer);
            this.panel1.Location = new System.Drawing.Point(-2, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(758, 307);
            this.panel1.TabIndex = 0;
            // 
            // SplitContainer
            // 
            this.SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer.Location = new System.Drawing.Point(0, 0);
            this.SplitContainer.Name = "SplitContainer";
            // 
            // SplitContainer.Panel1
            // 
            this.SplitContainer.Panel1.Controls.Add(this.SendQueueListBox);
            // 
            // SplitContainer.Panel2
            // 
            this.SplitContainer.Panel2.Controls.Add(this.RecvQueueListBox);
            this.SplitContainer.Size = new System.Drawing.Size(758, 307);
            this.SplitContainer.SplitterDistance = 389;
            this.SplitContainer.TabIndex = 1;
            // 
            // SendQueueListBox
            // 
            this.SendQueueListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SendQueueListBox.FormattingEnabled = true;
            this.SendQueueListBox.HorizontalScrollbar = true;
            this.SendQueueListBox.Location = new System.Drawing.Point(0, 0);
            this.SendQueueListBox.Name = "SendQueueListBox";
            this.SendQueueListBox.Size = new System.Drawing.Size(389, 303);
            this.SendQueueListBox.TabIndex = 0;
            // 
            // RecvQueueListBox
            // 
            this.RecvQueueListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RecvQueueListBox.FormattingEnabled = true;
            this.RecvQueueListBox.HorizontalScrollbar = true;
            this.RecvQueueListBox.Location = new System.Drawing.Point(0, 0);
            this.RecvQueueListBox.Name = "RecvQueueListBox";
            this.RecvQueueListBox.Size = new System.Drawing.Size(365, 303);
            this.RecvQueueListBox.TabIndex = 1;
            // 
            // Timer
            // 
            this.Timer.Interval = 4000;
            this.Timer.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // btnEnable
            // 
            this.btnEnable.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnEnable.Location = new System.Drawing.Point(85, 317);
            this.btnEnable.Name = "btnEnable";
            this.btnEnable.Size = new System.Drawing.Size(75, 23);
            this.btnEnable.TabIndex = 1;
            this.btnEnable.Text = "Enable";
            this.btnEnable.UseVisualStyleBackColor = true;
            this.btnEnable.Click += new System.EventHandler(this.btnEnable_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 346);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 2;
            // 
            // btnFreezeSend
            // 
            this.btnFreezeSend.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnFreezeSend.Location = new System.Drawing.Point(504, 317);
            this.btnFreezeSend.Name = "btnFreezeSend";
            this.btnFreezeSend.Size = new System.Drawing.Size(75, 23);
            this.btnFreezeSend.TabIndex = 3;
            this.btnFreezeSend.Text = "Freeze";
            this.btnFreezeSend.UseVisualStyleBackColor = true;
            this.btnFreezeSend.Click += new System.EventHandler(this.btnFreezeSend_Click);
            // 
            // btnFreezeRecv
            // 
            this.btnFreezeRecv.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnFreezeRecv.Location = new System.Drawing.Point(608, 317);
            this.btnFreezeRecv.Name = "btnFreezeRecv";
            this.btnFreezeRecv.Size = new System.Drawing.Size(75, 23);
            this.btnFreezeRecv.TabIndex = 4;
            this.btnFreezeRecv.Text = "Freeze";
            this.btnFreezeRecv.UseVisualStyleBackColor = true;
            this.btnFreezeRecv.Click += new System.EventHandler(this.btnFreezeRecv_Click);
            // 
            // chkAutoFreeze
            // 
            this.chkAutoFreeze.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.chkAutoFreeze.AutoSize = true;
            this.chkAutoFreeze.Location = new System.Drawing.Point(337, 322);
            this.chkAutoFreeze.Name = "chkAutoFreeze";
            this.chkAutoFreeze.Size = new System.Drawing.Size(80, 17);
            this.chkAutoFreeze.TabIndex = 5;
            this.chkAutoFreeze.Text = "AutoFreeze";
            this.chkAutoFreeze.UseVisualStyleBackColor = true;
            // 
            // btnUpdateNow
            // 
            this.btnUpdateNow.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnUpdateNow.Location = new System.Drawing.Point(423, 316);
            this.btnUpdateNow.Name = "btnUpdateNow";
            this.btnUpdateNow.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateNow.TabIndex = 6;
            this.btnUpdateNow.Text = "Update Now";
            this.btnUpdateNow.UseVisualStyleBackColor = true;
            this.btnUpdateNow.Click += new System.EventHandler(this.btnUpdateNow_Click);
            // 
            // btnOneMsgSend
            // 
            this.btnOneMsgSend.Location = new System.Drawing.Point(504, 346);
            this.btnOneMsgSend.Name = "btnOneMsgSend";
            this.btnOneMsgSend.Size = new System.Drawing.Size(75, 23);
            this.btnOneMsgSend.TabIndex = 7;
            this.btnOneMsgSend.Text = "OneMsg";
            this.btnOneMsgSend.UseVisualStyleBackColor = true;
            this.btnOneMsgSend.Click += new System.EventHandler(this.btnOneMsgSend_Click);
            // 
            // btnOneMsgRecv
            // 
            this.btnOneMsgRecv.Location = new System.Drawing.Point(608, 346);
            this.btnOneMsgRecv.Name = "btnOneMsgRecv";
            this.btnOneMsgRecv.Size = new System.Drawing.Size(75, 23);
            this.btnOneMsgRecv.TabIndex = 8;
            this.btnOneMsgRecv.Text = "OneMsg";
            this.btnOneMsgRecv.UseVisualStyleBackColor = true;
            this.btnOneMsgRecv.Click += new System.EventHandler(this.btnOneMsgRecv_Click);
            // 
            // QueueInspector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(741, 370);
            this.Controls.Add(this.btnOneMsgRecv);
            this.Controls.Add(this.btnOneMsgSend);
            this.Controls.Add(this.btnUpdateNow);
            this.Controls.Add(this.chkAutoFreeze);
            this.Controls.Add(this.btnFreezeRecv);
            this.Controls.Add(this.btnFreezeSend);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnEnable);
            this.Controls.Add(this.panel1);
            this.Name = "QueueInspector";
            this.Text = "QueueInspector";
            this.panel1.ResumeLayout(false);
            this.SplitContainer.Panel1.ResumeLayout(false);
            this.SplitContainer.Panel2.ResumeLayout(false);
            this.SplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer SplitContainer;
        private System.Windows.Forms.ListBox SendQueueListBox;
        private System.Windows.Forms.ListBox RecvQueueListBox;
        private System.Windows.Forms.Timer Timer;
        private System.Windows.Forms.Button btnEnable;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnFreezeSend;
        private System.Windows.Forms.Button btnFreezeRecv;
        private System.Windows.Forms.CheckBox chkAutoFreeze;
        private System.Windows.Forms.Button btnUpdateNow;
        private System.Windows.Forms.Button btnOneMsgSend;
        private System.Windows.Forms.Button btnOneMsgRecv;
    }
}
