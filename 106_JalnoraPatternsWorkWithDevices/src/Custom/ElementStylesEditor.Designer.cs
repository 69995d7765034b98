namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	partial class ElementStylesEditor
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElementStylesEditor));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.listViewSizes = new System.Windows.Forms.ListView();
			this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.radioButtonPercentage = new System.Windows.Forms.RadioButton();
			this.groupBoxUnit = new System.Windows.Forms.GroupBox();
			this.radioButtonDIP = new System.Windows.Forms.RadioButton();
			this.radioButtonPD = new System.Windows.Forms.RadioButton();
			this.textBoxValue = new System.Windows.Forms.TextBox();
			this.labelValue = new System.Windows.Forms.Label();
			this.tblLayout = new System.Windows.Forms.TableLayoutPanel();
			this.pnlActions = new System.Windows.Forms.Panel();
			this.tblUnits = new System.Windows.Forms.TableLayoutPanel();
			this.groupBoxUnit.SuspendLayout();
			this.tblLayout.SuspendLayout();
			this.pnlActions.SuspendLayout();
			this.tblUnits.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// listViewSizes
			// 
			resources.ApplyResources(this.listViewSizes, "listViewSizes");
			this.listViewSizes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.listViewSizes.FullRowSelect = true;
			this.listViewSizes.HideSelection = false;
			this.listViewSizes.MultiSelect = false;
			this.listViewSizes.Name = "listViewSizes";
			this.tblLayout.SetRowSpan(this.listViewSizes, 3);
			this.listViewSizes.UseCompatibleStateImageBehavior = false;
			this.listViewSizes.View = System.Windows.Forms.View.Details;
			this.listViewSizes.SelectedIndexChanged += new System.EventHandler(this.listViewSizes_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// radioButtonPercentage
			// 
			resources.ApplyResources(this.radioButtonPercentage, "radioButtonPercentage");
			this.radioButtonPercentage.Name = "radioButtonPercentage";
			this.radioButtonPercentage.TabStop = true;
			this.radioButtonPercentage.UseVisualStyleBackColor = true;
			this.radioButtonPercentage.CheckedChanged += new System.EventHandler(this.radioButtonPercentage_CheckedChanged);
			// 
			// groupBoxUnit
			// 
			resources.ApplyResources(this.groupBoxUnit, "groupBoxUnit");
			this.groupBoxUnit.Controls.Add(this.tblUnits);
			this.groupBoxUnit.Name = "groupBoxUnit";
			this.groupBoxUnit.TabStop = false;
			// 
			// radioButtonDIP
			// 
			resources.ApplyResources(this.radioButtonDIP, "radioButtonDIP");
			this.radioButtonDIP.Name = "radioButtonDIP";
			this.radioButtonDIP.TabStop = true;
			this.radioButtonDIP.UseVisualStyleBackColor = true;
			this.radioButtonDIP.CheckedChanged += new System.EventHandler(this.radioButtonDIP_CheckedChanged);
			// 
			// radioButtonPD
			// 
			resources.ApplyResources(this.radioButtonPD, "radioButtonPD");
			this.radioButtonPD.Name = "radioButtonPD";
			this.radioButtonPD.TabStop = true;
			this.radioButtonPD.UseVisualStyleBackColor = true;
			this.radioButtonPD.CheckedChanged += new System.EventHandler(this.radioButtonPD_CheckedChanged);
			// 
			// textBoxValue
			// 
			resources.ApplyResources(this.textBoxValue, "textBoxValue");
			this.textBoxValue.Name = "textBoxValue";
			this.textBoxValue.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
			// 
			// labelValue
			// 
			resources.ApplyResources(this.labelValue, "labelValue");
			this.labelValue.Name = "labelValue";
			// 
			// tblLayout
			// 
			resources.ApplyResources(this.tblLayout, "tblLayout");
			this.tblLayout.Controls.Add(this.listViewSizes, 0, 0);
			this.tblLayout.Controls.Add(this.pnlActions, 1, 2);
			this.tblLayout.Controls.Add(this.groupBoxUnit, 1, 0);
			this.tblLayout.Name = "tblLayout";
			// 
			// pnlActions
			// 
			this.pnlActions.Controls.Add(this.textBoxValue);
			this.pnlActions.Controls.Add(this.labelValue);
			this.pnlActions.Controls.Add(this.buttonCancel);
			this.pnlActions.Controls.Add(this.buttonOK);
			resources.ApplyResources(this.pnlActions, "pnlActions");
			this.pnlActions.Name = "pnlActions";
			// 
			// tblUnits
			// 
			resources.ApplyResources(this.tblUnits, "tblUnits");
			this.tblUnits.Controls.Add(this.radioButtonPD, 0, 2);
			this.tblUnits.Controls.Add(this.radioButtonDIP, 0, 1);
			this.tblUnits.Controls.Add(this.radioButtonPercentage, 0, 0);
			this.tblUnits.Name = "tblUnits";
			// 
			// ElementStylesEditor
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.tblLayout);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ElementStylesEditor";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.groupBoxUnit.ResumeLayout(false);
			this.groupBoxUnit.PerformLayout();
			this.tblLayout.ResumeLayout(false);
			this.tblLayout.PerformLayout();
			this.pnlActions.ResumeLayout(false);
			this.pnlActions.PerformLayout();
			this.tblUnits.ResumeLayout(false);
			this.tblUnits.PerformLayout();
			this.ResumeLayout(false);

        }

		#endregion

		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ListView listViewSizes;
		private System.Windows.Forms.RadioButton radioButtonPercentage;
		private System.Windows.Forms.GroupBox groupBoxUnit;
		private System.Windows.Forms.RadioButton radioButtonDIP;
		private System.Windows.Forms.TextBox textBoxValue;
		private System.Windows.Forms.Label labelValue;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.RadioButton radioButtonPD;
		private System.Windows.Forms.TableLayoutPanel tblLayout;
		private System.Windows.Forms.Panel pnlActions;
		private System.Windows.Forms.TableLayoutPanel tblUnits;
	}
}
