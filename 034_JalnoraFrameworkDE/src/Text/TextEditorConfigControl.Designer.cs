namespace Jalnora.FrameworkDE.Text
{
    partial class TextEditorConfigControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.checkBoxUseGeneralConfig = new System.Windows.Forms.CheckBox();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxWordWarp = new System.Windows.Forms.CheckBox();
            this.checkBoxTooltipsOnDemandOnly = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoCurveBrackets = new System.Windows.Forms.CheckBox();
            this.labelTabSize = new System.Windows.Forms.Label();
            this.numericUpDownTabSize = new System.Windows.Forms.NumericUpDown();
            this.groupBoxMargin = new System.Windows.Forms.GroupBox();
            this.labelMarginWidth = new System.Windows.Forms.Label();
            this.trackBarMarginWidth = new System.Windows.Forms.TrackBar();
            this.checkBoxHighlightModification = new System.Windows.Forms.CheckBox();
            this.checkBoxShowMargin = new System.Windows.Forms.CheckBox();
            this.checkBoxShowLineNumbers = new System.Windows.Forms.CheckBox();
            this.tabPageIndentation = new System.Windows.Forms.TabPage();
            this.checkBoxIndentOnDocumentOpen = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableSmartIndentation = new System.Windows.Forms.CheckBox();
            this.labelIndentationOptions = new System.Windows.Forms.Label();
            this.checkedListBoxIndentation = new System.Windows.Forms.CheckedListBox();
            this.tabPageNewLine = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.checkedListBoxNewLine = new System.Windows.Forms.CheckedListBox();
            this.checkBoxEnableForceInNewLine = new System.Windows.Forms.CheckBox();
            this.tabPageOutlining = new System.Windows.Forms.TabPage();
            this.labelOutluningOptions = new System.Windows.Forms.Label();
            this.checkBoxEnableOutlining = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkedListBoxOutlining = new System.Windows.Forms.CheckedListBox();
            this.tabPageAutoreplace = new System.Windows.Forms.TabPage();
            this.labelAutoReplaceWords = new System.Windows.Forms.Label();
            this.dataGridViewAutoReplace = new System.Windows.Forms.DataGridView();
            this.ColumnFindText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnReplaceWith = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxEnableAutoReplace = new System.Windows.Forms.CheckBox();
            this.tabPageHighlightingStyles = new System.Windows.Forms.TabPage();
            this.groupBoxHighlightingStyles = new System.Windows.Forms.GroupBox();
            this.buttonResetStyle = new System.Windows.Forms.Button();
            this.colorEditBorderColor = new DevExpress.XtraEditors.ColorEdit();
            this.colorEditBackColor = new DevExpress.XtraEditors.ColorEdit();
            this.colorEditForeColor = new DevExpress.XtraEditors.ColorEdit();
            this.labelBorderCornerStyle = new System.Windows.Forms.Label();
            this.comboBoxBorderCornerStyle = new System.Windows.Forms.ComboBox();
            this.labelBorderStyle = new System.Windows.Forms.Label();
            this.comboBoxBorderStyle = new System.Windows.Forms.ComboBox();
            this.checkBoxItalic = new System.Windows.Forms.CheckBox();
            this.checkBoxBold = new System.Windows.Forms.CheckBox();
            this.labelBorderColor = new System.Windows.Forms.Label();
            this.labelBackColor = new System.Windows.Forms.Label();
            this.labelForeColor = new System.Windows.Forms.Label();
            this.labelStyle = new System.Windows.Forms.Label();
            this.comboBoxHighLigthingStyles = new System.Windows.Forms.ComboBox();
            this.highLigthingStylePreview = new ActiproSoftware.SyntaxEditor.TextStylePreview();
            this.defaultFontSizeComboBox = new System.Windows.Forms.ComboBox();
            this.DefaultFontLabel = new System.Windows.Forms.Label();
            this.defaultFontFaceComboBox = new ActiproSoftware.SyntaxEditor.FontDropDownList();
            this.TabControl1.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTabSize)).BeginInit();
            this.groupBoxMargin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMarginWidth)).BeginInit();
            this.tabPageIndentation.SuspendLayout();
            this.tabPageNewLine.SuspendLayout();
            this.tabPageOutlining.SuspendLayout();
            this.tabPageAutoreplace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAutoReplace)).BeginInit();
            this.tabPageHighlightingStyles.SuspendLayout();
            this.groupBoxHighlightingStyles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditBorderColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditBackColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditForeColor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.tabPageGeneral);
            this.TabControl1.Controls.Add(this.tabPageIndentation);
            this.TabControl1.Controls.Add(this.tabPageNewLine);
            this.TabControl1.Controls.Add(this.tabPageOutlining);
            this.TabControl1.Controls.Add(this.tabPageAutoreplace);
            this.TabControl1.Controls.Add(this.tabPageHighlightingStyles);
            this.TabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl1.Location = new System.Drawing.Point(0, 0);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(433, 307);
            this.TabControl1.TabIndex = 2;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.checkBoxUseGeneralConfig);
            this.tabPageGeneral.Controls.Add(this.groupBoxSettings);
            this.tabPageGeneral.Controls.Add(this.groupBoxMargin);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(425, 281);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_GeneralTab;
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseGeneralConfig
            // 
            this.checkBoxUseGeneralConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxUseGeneralConfig.AutoSize = true;
            this.checkBoxUseGeneralConfig.Location = new System.Drawing.Point(19, 252);
            this.checkBoxUseGeneralConfig.Name = "checkBoxUseGeneralConfig";
            this.checkBoxUseGeneralConfig.Size = new System.Drawing.Size(150, 17);
            this.checkBoxUseGeneralConfig.TabIndex = 3;
            this.checkBoxUseGeneralConfig.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_UseGeneralConfigurationChkBox;
            this.checkBoxUseGeneralConfig.UseVisualStyleBackColor = true;
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.groupBoxSettings.Controls.Add(this.checkBoxWordWarp);
            this.groupBoxSettings.Controls.Add(this.checkBoxTooltipsOnDemandOnly);
            this.groupBoxSettings.Controls.Add(this.checkBoxAutoCurveBrackets);
            this.groupBoxSettings.Controls.Add(this.labelTabSize);
            this.groupBoxSettings.Controls.Add(this.numericUpDownTabSize);
            this.groupBoxSettings.Location = new System.Drawing.Point(45, 20);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Size = new System.Drawing.Size(159, 154);
            this.groupBoxSettings.TabIndex = 6;
            this.groupBoxSettings.TabStop = false;
            this.groupBoxSettings.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_SettingsGroup;
            // 
            // checkBoxWordWarp
            // 
            this.checkBoxWordWarp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxWordWarp.Location = new System.Drawing.Point(28, 19);
            this.checkBoxWordWarp.Name = "checkBoxWordWarp";
            this.checkBoxWordWarp.Size = new System.Drawing.Size(105, 17);
            this.checkBoxWordWarp.TabIndex = 5;
            this.checkBoxWordWarp.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_WordwrapChkBox;
            this.checkBoxWordWarp.UseVisualStyleBackColor = true;
            // 
            // checkBoxTooltipsOnDemandOnly
            // 
            this.checkBoxTooltipsOnDemandOnly.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxTooltipsOnDemandOnly.Location = new System.Drawing.Point(28, 64);
            this.checkBoxTooltipsOnDemandOnly.Name = "checkBoxTooltipsOnDemandOnly";
            this.checkBoxTooltipsOnDemandOnly.Size = new System.Drawing.Size(105, 34);
            this.checkBoxTooltipsOnDemandOnly.TabIndex = 3;
            this.checkBoxTooltipsOnDemandOnly.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_TooltipsOnDemandOnlyChkBox;
            this.checkBoxTooltipsOnDemandOnly.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoCurveBrackets
            // 
            this.checkBoxAutoCurveBrackets.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxAutoCurveBrackets.Location = new System.Drawing.Point(28, 98);
            this.checkBoxAutoCurveBrackets.Name = "checkBoxAutoCurveBrackets";
            this.checkBoxAutoCurveBrackets.Size = new System.Drawing.Size(105, 34);
            this.checkBoxAutoCurveBrackets.TabIndex = 2;
            this.checkBoxAutoCurveBrackets.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_AutomaticCurveBrackets;
            this.checkBoxAutoCurveBrackets.UseVisualStyleBackColor = true;
            // 
            // labelTabSize
            // 
            this.labelTabSize.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelTabSize.Location = new System.Drawing.Point(25, 42);
            this.labelTabSize.Name = "labelTabSize";
            this.labelTabSize.Size = new System.Drawing.Size(59, 13);
            this.labelTabSize.TabIndex = 100;
            this.labelTabSize.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_TabSizeLabel;
            // 
            // numericUpDownTabSize
            // 
            this.numericUpDownTabSize.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numericUpDownTabSize.Location = new System.Drawing.Point(90, 40);
            this.numericUpDownTabSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTabSize.Name = "numericUpDownTabSize";
            this.numericUpDownTabSize.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownTabSize.TabIndex = 4;
            this.numericUpDownTabSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBoxMargin
            // 
            this.groupBoxMargin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.groupBoxMargin.Controls.Add(this.labelMarginWidth);
            this.groupBoxMargin.Controls.Add(this.trackBarMarginWidth);
            this.groupBoxMargin.Controls.Add(this.checkBoxHighlightModification);
            this.groupBoxMargin.Controls.Add(this.checkBoxShowMargin);
            this.groupBoxMargin.Controls.Add(this.checkBoxShowLineNumbers);
            this.groupBoxMargin.Location = new System.Drawing.Point(218, 20);
            this.groupBoxMargin.Name = "groupBoxMargin";
            this.groupBoxMargin.Size = new System.Drawing.Size(159, 153);
            this.groupBoxMargin.TabIndex = 5;
            this.groupBoxMargin.TabStop = false;
            this.groupBoxMargin.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_MarginGroup;
            // 
            // labelMarginWidth
            // 
            this.labelMarginWidth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelMarginWidth.Location = new System.Drawing.Point(9, 84);
            this.labelMarginWidth.Name = "labelMarginWidth";
            this.labelMarginWidth.Size = new System.Drawing.Size(141, 13);
            this.labelMarginWidth.TabIndex = 12;
            this.labelMarginWidth.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_MarginWidthLabel;
            // 
            // trackBarMarginWidth
            // 
            this.trackBarMarginWidth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.trackBarMarginWidth.Location = new System.Drawing.Point(12, 103);
            this.trackBarMarginWidth.Maximum = 200;
            this.trackBarMarginWidth.Minimum = 10;
            this.trackBarMarginWidth.Name = "trackBarMarginWidth";
            this.trackBarMarginWidth.Size = new System.Drawing.Size(138, 45);
            this.trackBarMarginWidth.TabIndex = 11;
            this.trackBarMarginWidth.TickFrequency = 20;
            this.trackBarMarginWidth.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarMarginWidth.Value = 42;
            // 
            // checkBoxHighlightModification
            // 
            this.checkBoxHighlightModification.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxHighlightModification.Location = new System.Drawing.Point(12, 59);
            this.checkBoxHighlightModification.Name = "checkBoxHighlightModification";
            this.checkBoxHighlightModification.Size = new System.Drawing.Size(138, 17);
            this.checkBoxHighlightModification.TabIndex = 10;
            this.checkBoxHighlightModification.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_HighlightmodificationChkBox;
            this.checkBoxHighlightModification.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowMargin
            // 
            this.checkBoxShowMargin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxShowMargin.Location = new System.Drawing.Point(12, 13);
            this.checkBoxShowMargin.Name = "checkBoxShowMargin";
            this.checkBoxShowMargin.Size = new System.Drawing.Size(138, 17);
            this.checkBoxShowMargin.TabIndex = 8;
            this.checkBoxShowMargin.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_Showmargin;
            this.checkBoxShowMargin.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowLineNumbers
            // 
            this.checkBoxShowLineNumbers.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxShowLineNumbers.Location = new System.Drawing.Point(12, 36);
            this.checkBoxShowLineNumbers.Name = "checkBoxShowLineNumbers";
            this.checkBoxShowLineNumbers.Size = new System.Drawing.Size(138, 17);
            this.checkBoxShowLineNumbers.TabIndex = 9;
            this.checkBoxShowLineNumbers.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_ShowlinenumbersChkBox;
            this.checkBoxShowLineNumbers.UseVisualStyleBackColor = true;
            // 
            // tabPageIndentation
            // 
            this.tabPageIndentation.Controls.Add(this.checkBoxIndentOnDocumentOpen);
            this.tabPageIndentation.Controls.Add(this.checkBoxEnableSmartIndentation);
            this.tabPageIndentation.Controls.Add(this.labelIndentationOptions);
            this.tabPageIndentation.Controls.Add(this.checkedListBoxIndentation);
            this.tabPageIndentation.Location = new System.Drawing.Point(4, 22);
            this.tabPageIndentation.Name = "tabPageIndentation";
            this.tabPageIndentation.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIndentation.Size = new System.Drawing.Size(425, 281);
            this.tabPageIndentation.TabIndex = 1;
            this.tabPageIndentation.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_IndentationTab;
            this.tabPageIndentation.UseVisualStyleBackColor = true;
            // 
            // checkBoxIndentOnDocumentOpen
            // 
            this.checkBoxIndentOnDocumentOpen.AutoSize = true;
            this.checkBoxIndentOnDocumentOpen.Location = new System.Drawing.Point(22, 36);
            this.checkBoxIndentOnDocumentOpen.Name = "checkBoxIndentOnDocumentOpen";
            this.checkBoxIndentOnDocumentOpen.Size = new System.Drawing.Size(148, 17);
            this.checkBoxIndentOnDocumentOpen.TabIndex = 3;
            this.checkBoxIndentOnDocumentOpen.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_IndentdocumentonopenChkBox;
            this.checkBoxIndentOnDocumentOpen.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableSmartIndentation
            // 
            this.checkBoxEnableSmartIndentation.AutoSize = true;
            this.checkBoxEnableSmartIndentation.Location = new System.Drawing.Point(22, 13);
            this.checkBoxEnableSmartIndentation.Name = "checkBoxEnableSmartIndentation";
            this.checkBoxEnableSmartIndentation.Size = new System.Drawing.Size(142, 17);
            this.checkBoxEnableSmartIndentation.TabIndex = 2;
            this.checkBoxEnableSmartIndentation.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_EnablesmartindentationChkBox;
            this.checkBoxEnableSmartIndentation.UseVisualStyleBackColor = true;
            // 
            // labelIndentationOptions
            // 
            this.labelIndentationOptions.AutoSize = true;
            this.labelIndentationOptions.Location = new System.Drawing.Point(19, 56);
            this.labelIndentationOptions.Name = "labelIndentationOptions";
            this.labelIndentationOptions.Size = new System.Drawing.Size(102, 13);
            this.labelIndentationOptions.TabIndex = 1;
            this.labelIndentationOptions.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_IndentationOptionsLabel;
            // 
            // checkedListBoxIndentation
            // 
            this.checkedListBoxIndentation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxIndentation.FormattingEnabled = true;
            this.checkedListBoxIndentation.Items.AddRange(new object[] {
            Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_If_Endif,
            Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_ElseLabel,
            Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Dowhile_Enddo,
            Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Docase_Endcase,
            Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Case_Otherwise,
            Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_For_Endfor,
            Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Xfor_Xendfor,
            Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_New_Endnew,
            Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Xnew_Xendnew,
            Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Header_Footer_End,
            Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Event_Endevent,
            Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Sub_Endsub,
            Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Ruleblock,
            Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Curlybraceblock,
            Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_WhenNoneLabel,
            Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Composite_Endcomposite});
            this.checkedListBoxIndentation.Location = new System.Drawing.Point(22, 75);
            this.checkedListBoxIndentation.Name = "checkedListBoxIndentation";
            this.checkedListBoxIndentation.Size = new System.Drawing.Size(380, 184);
            this.checkedListBoxIndentation.TabIndex = 0;
            // 
            // tabPageNewLine
            // 
            this.tabPageNewLine.Controls.Add(this.label1);
            this.tabPageNewLine.Controls.Add(this.checkedListBoxNewLine);
            this.tabPageNewLine.Controls.Add(this.checkBoxEnableForceInNewLine);
            this.tabPageNewLine.Location = new System.Drawing.Point(4, 22);
            this.tabPageNewLine.Name = "tabPageNewLine";
            this.tabPageNewLine.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNewLine.Size = new System.Drawing.Size(425, 281);
            this.tabPageNewLine.TabIndex = 2;
            this.tabPageNewLine.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_NewLineTab;
            this.tabPageNewLine.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_ForceinnewlineOptionsLabel;
            // 
            // checkedListBoxNewLine
            // 
            this.checkedListBoxNewLine.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxNewLine.FormattingEnabled = true;
            this.checkedListBoxNewLine.Items.AddRange(new object[] {
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_If,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Else,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Endif,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Dowhile,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Enddo,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Docase,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Case,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Otherwise,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Endcase,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_For_Foreach,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Endfor,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Xfor,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Xendfor,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_New,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Endnew,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Xnew,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Xendnew,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Header_Footer,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_End,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Event,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Endevent,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Sub,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Endsub,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_On,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Level,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Dependencies,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_When,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_WhenNone,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Where,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Composite,
            Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Endcomposite});
            this.checkedListBoxNewLine.Location = new System.Drawing.Point(22, 57);
            this.checkedListBoxNewLine.Name = "checkedListBoxNewLine";
            this.checkedListBoxNewLine.Size = new System.Drawing.Size(380, 199);
            this.checkedListBoxNewLine.TabIndex = 7;
            // 
            // checkBoxEnableForceInNewLine
            // 
            this.checkBoxEnableForceInNewLine.AutoSize = true;
            this.checkBoxEnableForceInNewLine.Location = new System.Drawing.Point(22, 13);
            this.checkBoxEnableForceInNewLine.Name = "checkBoxEnableForceInNewLine";
            this.checkBoxEnableForceInNewLine.Size = new System.Drawing.Size(142, 17);
            this.checkBoxEnableForceInNewLine.TabIndex = 6;
            this.checkBoxEnableForceInNewLine.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_EnableForceinnewlineChkBox;
            this.checkBoxEnableForceInNewLine.UseVisualStyleBackColor = true;
            // 
            // tabPageOutlining
            // 
            this.tabPageOutlining.Controls.Add(this.labelOutluningOptions);
            this.tabPageOutlining.Controls.Add(this.checkBoxEnableOutlining);
            this.tabPageOutlining.Controls.Add(this.label2);
            this.tabPageOutlining.Controls.Add(this.checkedListBoxOutlining);
            this.tabPageOutlining.Location = new System.Drawing.Point(4, 22);
            this.tabPageOutlining.Name = "tabPageOutlining";
            this.tabPageOutlining.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOutlining.Size = new System.Drawing.Size(425, 281);
            this.tabPageOutlining.TabIndex = 3;
            this.tabPageOutlining.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_OutliningTab;
            this.tabPageOutlining.UseVisualStyleBackColor = true;
            // 
            // labelOutluningOptions
            // 
            this.labelOutluningOptions.AutoSize = true;
            this.labelOutluningOptions.Location = new System.Drawing.Point(19, 38);
            this.labelOutluningOptions.Name = "labelOutluningOptions";
            this.labelOutluningOptions.Size = new System.Drawing.Size(90, 13);
            this.labelOutluningOptions.TabIndex = 9;
            this.labelOutluningOptions.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_OutliningOptionsLabel;
            // 
            // checkBoxEnableOutlining
            // 
            this.checkBoxEnableOutlining.AutoSize = true;
            this.checkBoxEnableOutlining.Location = new System.Drawing.Point(22, 13);
            this.checkBoxEnableOutlining.Name = "checkBoxEnableOutlining";
            this.checkBoxEnableOutlining.Size = new System.Drawing.Size(101, 17);
            this.checkBoxEnableOutlining.TabIndex = 6;
            this.checkBoxEnableOutlining.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_EnableoutliningChkBox;
            this.checkBoxEnableOutlining.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 7;
            // 
            // checkedListBoxOutlining
            // 
            this.checkedListBoxOutlining.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxOutlining.FormattingEnabled = true;
            this.checkedListBoxOutlining.Location = new System.Drawing.Point(22, 57);
            this.checkedListBoxOutlining.Name = "checkedListBoxOutlining";
            this.checkedListBoxOutlining.Size = new System.Drawing.Size(380, 199);
            this.checkedListBoxOutlining.TabIndex = 4;
            // 
            // tabPageAutoreplace
            // 
            this.tabPageAutoreplace.Controls.Add(this.labelAutoReplaceWords);
            this.tabPageAutoreplace.Controls.Add(this.dataGridViewAutoReplace);
            this.tabPageAutoreplace.Controls.Add(this.checkBoxEnableAutoReplace);
            this.tabPageAutoreplace.Location = new System.Drawing.Point(4, 22);
            this.tabPageAutoreplace.Name = "tabPageAutoreplace";
            this.tabPageAutoreplace.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAutoreplace.Size = new System.Drawing.Size(425, 281);
            this.tabPageAutoreplace.TabIndex = 4;
            this.tabPageAutoreplace.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_AutoReplaceTab;
            this.tabPageAutoreplace.UseVisualStyleBackColor = true;
            // 
            // labelAutoReplaceWords
            // 
            this.labelAutoReplaceWords.AutoSize = true;
            this.labelAutoReplaceWords.Location = new System.Drawing.Point(19, 40);
            this.labelAutoReplaceWords.Name = "labelAutoReplaceWords";
            this.labelAutoReplaceWords.Size = new System.Drawing.Size(106, 13);
            this.labelAutoReplaceWords.TabIndex = 8;
            this.labelAutoReplaceWords.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_AutoReplaceWordsLabel;
            // 
            // dataGridViewAutoReplace
            // 
            this.dataGridViewAutoReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAutoReplace.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewAutoReplace.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAutoReplace.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnFindText,
            this.ColumnReplaceWith});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAutoReplace.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewAutoReplace.Location = new System.Drawing.Point(22, 59);
            this.dataGridViewAutoReplace.Name = "dataGridViewAutoReplace";
            this.dataGridViewAutoReplace.Size = new System.Drawing.Size(380, 213);
            this.dataGridViewAutoReplace.TabIndex = 7;
            // 
            // ColumnFindText
            // 
            this.ColumnFindText.HeaderText = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_AutoReplaceColumn_FindText;
            this.ColumnFindText.Name = "ColumnFindText";
            this.ColumnFindText.Width = 160;
            // 
            // ColumnReplaceWith
            // 
            this.ColumnReplaceWith.HeaderText = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_AutoReplaceColumn_ReplaceWith;
            this.ColumnReplaceWith.Name = "ColumnReplaceWith";
            this.ColumnReplaceWith.Width = 160;
            // 
            // checkBoxEnableAutoReplace
            // 
            this.checkBoxEnableAutoReplace.AutoSize = true;
            this.checkBoxEnableAutoReplace.Location = new System.Drawing.Point(22, 13);
            this.checkBoxEnableAutoReplace.Name = "checkBoxEnableAutoReplace";
            this.checkBoxEnableAutoReplace.Size = new System.Drawing.Size(118, 17);
            this.checkBoxEnableAutoReplace.TabIndex = 6;
            this.checkBoxEnableAutoReplace.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_EnableautoreplaceChkBox;
            this.checkBoxEnableAutoReplace.UseVisualStyleBackColor = true;
            // 
            // tabPageHighlightingStyles
            // 
            this.tabPageHighlightingStyles.Controls.Add(this.groupBoxHighlightingStyles);
            this.tabPageHighlightingStyles.Controls.Add(this.defaultFontSizeComboBox);
            this.tabPageHighlightingStyles.Controls.Add(this.DefaultFontLabel);
            this.tabPageHighlightingStyles.Controls.Add(this.defaultFontFaceComboBox);
            this.tabPageHighlightingStyles.Location = new System.Drawing.Point(4, 22);
            this.tabPageHighlightingStyles.Name = "tabPageHighlightingStyles";
            this.tabPageHighlightingStyles.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHighlightingStyles.Size = new System.Drawing.Size(425, 281);
            this.tabPageHighlightingStyles.TabIndex = 5;
            this.tabPageHighlightingStyles.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_HighlightingStylesTab;
            this.tabPageHighlightingStyles.UseVisualStyleBackColor = true;
            // 
            // groupBoxHighlightingStyles
            // 
            this.groupBoxHighlightingStyles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxHighlightingStyles.Controls.Add(this.buttonResetStyle);
            this.groupBoxHighlightingStyles.Controls.Add(this.colorEditBorderColor);
            this.groupBoxHighlightingStyles.Controls.Add(this.colorEditBackColor);
            this.groupBoxHighlightingStyles.Controls.Add(this.colorEditForeColor);
            this.groupBoxHighlightingStyles.Controls.Add(this.labelBorderCornerStyle);
            this.groupBoxHighlightingStyles.Controls.Add(this.comboBoxBorderCornerStyle);
            this.groupBoxHighlightingStyles.Controls.Add(this.labelBorderStyle);
            this.groupBoxHighlightingStyles.Controls.Add(this.comboBoxBorderStyle);
            this.groupBoxHighlightingStyles.Controls.Add(this.checkBoxItalic);
            this.groupBoxHighlightingStyles.Controls.Add(this.checkBoxBold);
            this.groupBoxHighlightingStyles.Controls.Add(this.labelBorderColor);
            this.groupBoxHighlightingStyles.Controls.Add(this.labelBackColor);
            this.groupBoxHighlightingStyles.Controls.Add(this.labelForeColor);
            this.groupBoxHighlightingStyles.Controls.Add(this.labelStyle);
            this.groupBoxHighlightingStyles.Controls.Add(this.comboBoxHighLigthingStyles);
            this.groupBoxHighlightingStyles.Controls.Add(this.highLigthingStylePreview);
            this.groupBoxHighlightingStyles.Location = new System.Drawing.Point(29, 60);
            this.groupBoxHighlightingStyles.Name = "groupBoxHighlightingStyles";
            this.groupBoxHighlightingStyles.Size = new System.Drawing.Size(367, 181);
            this.groupBoxHighlightingStyles.TabIndex = 119;
            this.groupBoxHighlightingStyles.TabStop = false;
            this.groupBoxHighlightingStyles.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_HighlightingStylesGroupbox;
            // 
            // buttonResetStyle
            // 
            this.buttonResetStyle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonResetStyle.Location = new System.Drawing.Point(296, 19);
            this.buttonResetStyle.Name = "buttonResetStyle";
            this.buttonResetStyle.Size = new System.Drawing.Size(65, 23);
            this.buttonResetStyle.TabIndex = 156;
            this.buttonResetStyle.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_Reset;
            this.buttonResetStyle.UseVisualStyleBackColor = true;
            this.buttonResetStyle.Click += new System.EventHandler(this.buttonResetStyle_Click);
            // 
            // colorEditBorderColor
            // 
            this.colorEditBorderColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.colorEditBorderColor.EditValue = System.Drawing.Color.Empty;
            this.colorEditBorderColor.Location = new System.Drawing.Point(100, 99);
            this.colorEditBorderColor.Name = "colorEditBorderColor";
            this.colorEditBorderColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditBorderColor.Size = new System.Drawing.Size(100, 20);
            this.colorEditBorderColor.TabIndex = 155;
            this.colorEditBorderColor.ColorChanged += new System.EventHandler(this.colorEditBorderColor_ColorChanged);
            // 
            // colorEditBackColor
            // 
            this.colorEditBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.colorEditBackColor.EditValue = System.Drawing.Color.Empty;
            this.colorEditBackColor.Location = new System.Drawing.Point(100, 73);
            this.colorEditBackColor.Name = "colorEditBackColor";
            this.colorEditBackColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditBackColor.Size = new System.Drawing.Size(100, 20);
            this.colorEditBackColor.TabIndex = 154;
            this.colorEditBackColor.ColorChanged += new System.EventHandler(this.colorEditBackColor_ColorChanged);
            // 
            // colorEditForeColor
            // 
            this.colorEditForeColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.colorEditForeColor.EditValue = System.Drawing.Color.Empty;
            this.colorEditForeColor.Location = new System.Drawing.Point(100, 47);
            this.colorEditForeColor.Name = "colorEditForeColor";
            this.colorEditForeColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditForeColor.Size = new System.Drawing.Size(100, 20);
            this.colorEditForeColor.TabIndex = 153;
            this.colorEditForeColor.ColorChanged += new System.EventHandler(this.colorEditForeColor_ColorChanged);
            // 
            // labelBorderCornerStyle
            // 
            this.labelBorderCornerStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelBorderCornerStyle.AutoSize = true;
            this.labelBorderCornerStyle.Location = new System.Drawing.Point(8, 155);
            this.labelBorderCornerStyle.Name = "labelBorderCornerStyle";
            this.labelBorderCornerStyle.Size = new System.Drawing.Size(64, 13);
            this.labelBorderCornerStyle.TabIndex = 151;
            this.labelBorderCornerStyle.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_CornerStyle;
            // 
            // comboBoxBorderCornerStyle
            // 
            this.comboBoxBorderCornerStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxBorderCornerStyle.Location = new System.Drawing.Point(100, 152);
            this.comboBoxBorderCornerStyle.Name = "comboBoxBorderCornerStyle";
            this.comboBoxBorderCornerStyle.Size = new System.Drawing.Size(261, 21);
            this.comboBoxBorderCornerStyle.TabIndex = 152;
            this.comboBoxBorderCornerStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxBorderCornerStyle_SelectedIndexChanged);
            // 
            // labelBorderStyle
            // 
            this.labelBorderStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelBorderStyle.AutoSize = true;
            this.labelBorderStyle.Location = new System.Drawing.Point(8, 128);
            this.labelBorderStyle.Name = "labelBorderStyle";
            this.labelBorderStyle.Size = new System.Drawing.Size(64, 13);
            this.labelBorderStyle.TabIndex = 130;
            this.labelBorderStyle.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_BorderStyle;
            // 
            // comboBoxBorderStyle
            // 
            this.comboBoxBorderStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxBorderStyle.Location = new System.Drawing.Point(100, 125);
            this.comboBoxBorderStyle.Name = "comboBoxBorderStyle";
            this.comboBoxBorderStyle.Size = new System.Drawing.Size(261, 21);
            this.comboBoxBorderStyle.TabIndex = 131;
            this.comboBoxBorderStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxBorderStyle_SelectedIndexChanged);
            // 
            // checkBoxItalic
            // 
            this.checkBoxItalic.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.checkBoxItalic.AutoSize = true;
            this.checkBoxItalic.Location = new System.Drawing.Point(296, 49);
            this.checkBoxItalic.Name = "checkBoxItalic";
            this.checkBoxItalic.Size = new System.Drawing.Size(48, 17);
            this.checkBoxItalic.TabIndex = 129;
            this.checkBoxItalic.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_Italic;
            this.checkBoxItalic.UseVisualStyleBackColor = true;
            this.checkBoxItalic.CheckedChanged += new System.EventHandler(this.checkBoxItalic_CheckedChanged);
            // 
            // checkBoxBold
            // 
            this.checkBoxBold.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.checkBoxBold.AutoSize = true;
            this.checkBoxBold.Location = new System.Drawing.Point(218, 49);
            this.checkBoxBold.Name = "checkBoxBold";
            this.checkBoxBold.Size = new System.Drawing.Size(47, 17);
            this.checkBoxBold.TabIndex = 128;
            this.checkBoxBold.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_Bold;
            this.checkBoxBold.UseVisualStyleBackColor = true;
            this.checkBoxBold.CheckedChanged += new System.EventHandler(this.checkBoxBold_CheckedChanged);
            // 
            // labelBorderColor
            // 
            this.labelBorderColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelBorderColor.AutoSize = true;
            this.labelBorderColor.Location = new System.Drawing.Point(6, 102);
            this.labelBorderColor.Name = "labelBorderColor";
            this.labelBorderColor.Size = new System.Drawing.Size(65, 13);
            this.labelBorderColor.TabIndex = 126;
            this.labelBorderColor.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_BorderColor;
            // 
            // labelBackColor
            // 
            this.labelBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelBackColor.AutoSize = true;
            this.labelBackColor.Location = new System.Drawing.Point(6, 76);
            this.labelBackColor.Name = "labelBackColor";
            this.labelBackColor.Size = new System.Drawing.Size(59, 13);
            this.labelBackColor.TabIndex = 124;
            this.labelBackColor.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_BackColor;
            // 
            // labelForeColor
            // 
            this.labelForeColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelForeColor.AutoSize = true;
            this.labelForeColor.Location = new System.Drawing.Point(6, 50);
            this.labelForeColor.Name = "labelForeColor";
            this.labelForeColor.Size = new System.Drawing.Size(55, 13);
            this.labelForeColor.TabIndex = 122;
            this.labelForeColor.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_ForeColor;
            // 
            // labelStyle
            // 
            this.labelStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStyle.AutoSize = true;
            this.labelStyle.Location = new System.Drawing.Point(6, 23);
            this.labelStyle.Name = "labelStyle";
            this.labelStyle.Size = new System.Drawing.Size(88, 13);
            this.labelStyle.TabIndex = 120;
            this.labelStyle.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_HighlightingStyle;
            // 
            // comboBoxHighLigthingStyles
            // 
            this.comboBoxHighLigthingStyles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxHighLigthingStyles.Location = new System.Drawing.Point(100, 20);
            this.comboBoxHighLigthingStyles.Name = "comboBoxHighLigthingStyles";
            this.comboBoxHighLigthingStyles.Size = new System.Drawing.Size(190, 21);
            this.comboBoxHighLigthingStyles.TabIndex = 121;
            this.comboBoxHighLigthingStyles.SelectedIndexChanged += new System.EventHandler(this.comboBoxHighLigthingStyles_SelectedIndexChanged);
            // 
            // highLigthingStylePreview
            // 
            this.highLigthingStylePreview.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.highLigthingStylePreview.Location = new System.Drawing.Point(206, 72);
            this.highLigthingStylePreview.Name = "highLigthingStylePreview";
            this.highLigthingStylePreview.Size = new System.Drawing.Size(155, 47);
            this.highLigthingStylePreview.TabIndex = 150;
            this.highLigthingStylePreview.TabStop = false;
            this.highLigthingStylePreview.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_PreviewText;
            // 
            // defaultFontSizeComboBox
            // 
            this.defaultFontSizeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultFontSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultFontSizeComboBox.Items.AddRange(new object[] {
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "24"});
            this.defaultFontSizeComboBox.Location = new System.Drawing.Point(349, 22);
            this.defaultFontSizeComboBox.Name = "defaultFontSizeComboBox";
            this.defaultFontSizeComboBox.Size = new System.Drawing.Size(47, 21);
            this.defaultFontSizeComboBox.TabIndex = 114;
            // 
            // DefaultFontLabel
            // 
            this.DefaultFontLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.DefaultFontLabel.AutoSize = true;
            this.DefaultFontLabel.Location = new System.Drawing.Point(26, 25);
            this.DefaultFontLabel.Name = "DefaultFontLabel";
            this.DefaultFontLabel.Size = new System.Drawing.Size(45, 13);
            this.DefaultFontLabel.TabIndex = 117;
            this.DefaultFontLabel.Text = Jalnora.FrameworkDE.Resources.Messages.Text_ConfigForm_Font;
            // 
            // defaultFontFaceComboBox
            // 
            this.defaultFontFaceComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultFontFaceComboBox.Location = new System.Drawing.Point(93, 22);
            this.defaultFontFaceComboBox.Name = "defaultFontFaceComboBox";
            this.defaultFontFaceComboBox.Size = new System.Drawing.Size(250, 21);
            this.defaultFontFaceComboBox.TabIndex = 113;
            // 
            // TextEditorConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabControl1);
            this.Name = "TextEditorConfigControl";
            this.Size = new System.Drawing.Size(433, 307);
            this.TabControl1.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.groupBoxSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTabSize)).EndInit();
            this.groupBoxMargin.ResumeLayout(false);
            this.groupBoxMargin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMarginWidth)).EndInit();
            this.tabPageIndentation.ResumeLayout(false);
            this.tabPageIndentation.PerformLayout();
            this.tabPageNewLine.ResumeLayout(false);
            this.tabPageNewLine.PerformLayout();
            this.tabPageOutlining.ResumeLayout(false);
            this.tabPageOutlining.PerformLayout();
            this.tabPageAutoreplace.ResumeLayout(false);
            this.tabPageAutoreplace.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAutoReplace)).EndInit();
            this.tabPageHighlightingStyles.ResumeLayout(false);
            this.tabPageHighlightingStyles.PerformLayout();
            this.groupBoxHighlightingStyles.ResumeLayout(false);
            this.groupBoxHighlightingStyles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditBorderColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditBackColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditForeColor.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TabControl TabControl1;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageIndentation;
        private System.Windows.Forms.TabPage tabPageNewLine;
        private System.Windows.Forms.TabPage tabPageOutlining;
        private System.Windows.Forms.TabPage tabPageAutoreplace;
        private System.Windows.Forms.GroupBox groupBoxMargin;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.CheckedListBox checkedListBoxIndentation;
        private System.Windows.Forms.Label labelIndentationOptions;
        private System.Windows.Forms.CheckBox checkBoxEnableSmartIndentation;
        private System.Windows.Forms.CheckBox checkBoxIndentOnDocumentOpen;
        private System.Windows.Forms.CheckBox checkBoxEnableForceInNewLine;
        private System.Windows.Forms.CheckBox checkBoxEnableOutlining;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckedListBox checkedListBoxOutlining;
        private System.Windows.Forms.CheckBox checkBoxEnableAutoReplace;
        private System.Windows.Forms.DataGridView dataGridViewAutoReplace;
        private System.Windows.Forms.Label labelAutoReplaceWords;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox checkedListBoxNewLine;
        public System.Windows.Forms.CheckBox checkBoxUseGeneralConfig;
        private System.Windows.Forms.TabPage tabPageHighlightingStyles;
        private System.Windows.Forms.ComboBox defaultFontSizeComboBox;
        private System.Windows.Forms.Label DefaultFontLabel;
        private ActiproSoftware.SyntaxEditor.FontDropDownList defaultFontFaceComboBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFindText;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnReplaceWith;
        private System.Windows.Forms.Label labelOutluningOptions;
        private System.Windows.Forms.CheckBox checkBoxWordWarp;
        private System.Windows.Forms.CheckBox checkBoxTooltipsOnDemandOnly;
        private System.Windows.Forms.CheckBox checkBoxAutoCurveBrackets;
        private System.Windows.Forms.Label labelTabSize;
        private System.Windows.Forms.NumericUpDown numericUpDownTabSize;
        private System.Windows.Forms.Label labelMarginWidth;
        private System.Windows.Forms.TrackBar trackBarMarginWidth;
        private System.Windows.Forms.CheckBox checkBoxHighlightModification;
        private System.Windows.Forms.CheckBox checkBoxShowMargin;
        private System.Windows.Forms.CheckBox checkBoxShowLineNumbers;
        private System.Windows.Forms.GroupBox groupBoxHighlightingStyles;
        private System.Windows.Forms.ComboBox comboBoxHighLigthingStyles;
        private ActiproSoftware.SyntaxEditor.TextStylePreview highLigthingStylePreview;
        private System.Windows.Forms.Label labelStyle;
        private System.Windows.Forms.Label labelBorderColor;
        private System.Windows.Forms.Label labelBackColor;
        private System.Windows.Forms.Label labelForeColor;
        private System.Windows.Forms.CheckBox checkBoxBold;
        private System.Windows.Forms.Label labelBorderStyle;
        private System.Windows.Forms.ComboBox comboBoxBorderStyle;
        private System.Windows.Forms.CheckBox checkBoxItalic;
        private System.Windows.Forms.Label labelBorderCornerStyle;
        private System.Windows.Forms.ComboBox comboBoxBorderCornerStyle;
        private DevExpress.XtraEditors.ColorEdit colorEditBorderColor;
        private DevExpress.XtraEditors.ColorEdit colorEditBackColor;
        private DevExpress.XtraEditors.ColorEdit colorEditForeColor;
        private System.Windows.Forms.Button buttonResetStyle;
    }
}
