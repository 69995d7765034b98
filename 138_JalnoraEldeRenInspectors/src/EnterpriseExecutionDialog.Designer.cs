namespace Jalnora.EldeRen.Inspectors
{
    partial class EnterpriseExecutionDialog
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnterpriseExecutionDialog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridParams = new System.Windows.Forms.DataGridView();
            this.ColNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColMand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonExec = new System.Windows.Forms.Button();
            this.linkLabelObjType = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.linkLabelMethod = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabExecute = new System.Windows.Forms.TabPage();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonClear = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.checkBoxUseTrn = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonPromptBO = new System.Windows.Forms.Button();
            this.linkInstanceKey = new System.Windows.Forms.LinkLabel();
            this.labelInstanceKey = new System.Windows.Forms.Label();
            this.tabResult = new System.Windows.Forms.TabPage();
            this.buttonDone = new System.Windows.Forms.Button();
            this.dataGridResult = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridParams)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabExecute.SuspendLayout();
            this.tabResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridResult)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridParams
            // 
            this.dataGridParams.AllowUserToAddRows = false;
            this.dataGridParams.AllowUserToDeleteRows = false;
            this.dataGridParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColNumber,
            this.ColMand,
            this.ColName,
            this.ColType,
            this.ColValue});
            resources.ApplyResources(this.dataGridParams, "dataGridParams");
            this.dataGridParams.Name = "dataGridParams";
            this.dataGridParams.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridParams_CellEndEdit);
            this.dataGridParams.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridParams_CellContentClick);
            // 
            // ColNumber
            // 
            resources.ApplyResources(this.ColNumber, "ColNumber");
            this.ColNumber.Name = "ColNumber";
            this.ColNumber.ReadOnly = true;
            this.ColNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColMand
            // 
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ColMand.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.ColMand, "ColMand");
            this.ColMand.Name = "ColMand";
            this.ColMand.ReadOnly = true;
            // 
            // ColName
            // 
            resources.ApplyResources(this.ColName, "ColName");
            this.ColName.Name = "ColName";
            // 
            // ColType
            // 
            resources.ApplyResources(this.ColType, "ColType");
            this.ColType.Name = "ColType";
            this.ColType.ReadOnly = true;
            // 
            // ColValue
            // 
            resources.ApplyResources(this.ColValue, "ColValue");
            this.ColValue.Name = "ColValue";
            // 
            // buttonExec
            // 
            resources.ApplyResources(this.buttonExec, "buttonExec");
            this.buttonExec.Name = "buttonExec";
            this.buttonExec.UseVisualStyleBackColor = true;
            this.buttonExec.Click += new System.EventHandler(this.buttonExec_Click);
            // 
            // linkLabelObjType
            // 
            this.linkLabelObjType.BackColor = System.Drawing.SystemColors.Control;
            this.linkLabelObjType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.linkLabelObjType, "linkLabelObjType");
            this.linkLabelObjType.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkLabelObjType.Name = "linkLabelObjType";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // linkLabelMethod
            // 
            this.linkLabelMethod.BackColor = System.Drawing.SystemColors.Control;
            this.linkLabelMethod.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.linkLabelMethod, "linkLabelMethod");
            this.linkLabelMethod.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkLabelMethod.Name = "linkLabelMethod";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabExecute);
            this.tabControl1.Controls.Add(this.tabResult);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabExecute
            // 
            this.tabExecute.Controls.Add(this.progressBar1);
            this.tabExecute.Controls.Add(this.label3);
            this.tabExecute.Controls.Add(this.textBox1);
            this.tabExecute.Controls.Add(this.buttonClear);
            this.tabExecute.Controls.Add(this.button1);
            this.tabExecute.Controls.Add(this.checkBoxUseTrn);
            this.tabExecute.Controls.Add(this.label2);
            this.tabExecute.Controls.Add(this.buttonPromptBO);
            this.tabExecute.Controls.Add(this.linkInstanceKey);
            this.tabExecute.Controls.Add(this.labelInstanceKey);
            this.tabExecute.Controls.Add(this.dataGridParams);
            this.tabExecute.Controls.Add(this.linkLabelMethod);
            this.tabExecute.Controls.Add(this.buttonExec);
            this.tabExecute.Controls.Add(this.label1);
            this.tabExecute.Controls.Add(this.linkLabelObjType);
            this.tabExecute.Controls.Add(this.label4);
            resources.ApplyResources(this.tabExecute, "tabExecute");
            this.tabExecute.Name = "tabExecute";
            this.tabExecute.UseVisualStyleBackColor = true;
            this.tabExecute.Click += new System.EventHandler(this.tabExecute_Click);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // buttonClear
            // 
            resources.ApplyResources(this.buttonClear, "buttonClear");
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // checkBoxUseTrn
            // 
            resources.ApplyResources(this.checkBoxUseTrn, "checkBoxUseTrn");
            this.checkBoxUseTrn.Name = "checkBoxUseTrn";
            this.checkBoxUseTrn.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // buttonPromptBO
            // 
            resources.ApplyResources(this.buttonPromptBO, "buttonPromptBO");
            this.buttonPromptBO.Name = "buttonPromptBO";
            this.buttonPromptBO.UseVisualStyleBackColor = true;
            this.buttonPromptBO.Click += new System.EventHandler(this.buttonPromptBO_Click);
            // 
            // linkInstanceKey
            // 
            this.linkInstanceKey.BackColor = System.Drawing.SystemColors.Control;
            this.linkInstanceKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.linkInstanceKey, "linkInstanceKey");
            this.linkInstanceKey.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkInstanceKey.Name = "linkInstanceKey";
            // 
            // labelInstanceKey
            // 
            resources.ApplyResources(this.labelInstanceKey, "labelInstanceKey");
            this.labelInstanceKey.Name = "labelInstanceKey";
            // 
            // tabResult
            // 
            this.tabResult.Controls.Add(this.buttonDone);
            this.tabResult.Controls.Add(this.dataGridResult);
            resources.ApplyResources(this.tabResult, "tabResult");
            this.tabResult.Name = "tabResult";
            this.tabResult.UseVisualStyleBackColor = true;
            this.tabResult.Click += new System.EventHandler(this.tabResult_Click);
            // 
            // buttonDone
            // 
            resources.ApplyResources(this.buttonDone, "buttonDone");
            this.buttonDone.Name = "buttonDone";
            this.buttonDone.UseVisualStyleBackColor = true;
            this.buttonDone.Click += new System.EventHandler(this.button1_Click);
            // 
            // dataGridResult
            // 
            this.dataGridResult.AllowUserToAddRows = false;
            this.dataGridResult.AllowUserToDeleteRows = false;
            this.dataGridResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridResult, "dataGridResult");
            this.dataGridResult.Name = "dataGridResult";
            this.dataGridResult.ReadOnly = true;
            // 
            // EnterpriseExecutionDialog
            // 
            this.AcceptButton = this.buttonExec;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnterpriseExecutionDialog";
            this.Load += new System.EventHandler(this.EnterpriseExecutionDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridParams)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabExecute.ResumeLayout(false);
            this.tabExecute.PerformLayout();
            this.tabResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridResult)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dataGridParams;
        private System.Windows.Forms.Button buttonExec;
        private System.Windows.Forms.LinkLabel linkLabelObjType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel linkLabelMethod;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabExecute;
        private System.Windows.Forms.TabPage tabResult;
        private System.Windows.Forms.DataGridView dataGridResult;
        private System.Windows.Forms.Button buttonDone;
        private System.Windows.Forms.LinkLabel linkInstanceKey;
        private System.Windows.Forms.Label labelInstanceKey;
        private System.Windows.Forms.Button buttonPromptBO;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxUseTrn;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColMand;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue;
    }
}
