namespace CaldaTro.Common.Controls
{
	partial class ColorPickerControl
	{
		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorPickerControl));
			this.controlMap = new ColorPickerControl.ControlDoubleBuffer();
			this.controlBar = new ColorPickerControl.ControlDoubleBuffer();
			this.controlPreview = new ColorPickerControl.ControlDoubleBuffer();
			this.controlAlpha = new ColorPickerControl.ControlDoubleBuffer();
			this.radioButtonHue = new System.Windows.Forms.RadioButton();
			this.radioButtonSaturation = new System.Windows.Forms.RadioButton();
			this.radioButtonBrightness = new System.Windows.Forms.RadioButton();
			this.radioButtonRed = new System.Windows.Forms.RadioButton();
			this.radioButtonGreen = new System.Windows.Forms.RadioButton();
			this.radioButtonBlue = new System.Windows.Forms.RadioButton();
			this.textBoxHue = new System.Windows.Forms.TextBox();
			this.textBoxSaturation = new System.Windows.Forms.TextBox();
			this.textBoxBrightness = new System.Windows.Forms.TextBox();
			this.textBoxRed = new System.Windows.Forms.TextBox();
			this.textBoxGreen = new System.Windows.Forms.TextBox();
			this.textBoxBlue = new System.Windows.Forms.TextBox();
			this.labelHue = new System.Windows.Forms.Label();
			this.labelSaturation = new System.Windows.Forms.Label();
			this.labelBrightness = new System.Windows.Forms.Label();
			this.textBoxHex = new System.Windows.Forms.TextBox();
			this.labelHex = new System.Windows.Forms.Label();
			this.labelAlphaP = new System.Windows.Forms.Label();
			this.textBoxAlpha = new System.Windows.Forms.TextBox();
			this.labelAlpha = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// controlMap
			// 
			this.controlMap.AccessibleDescription = null;
			this.controlMap.AccessibleName = null;
			resources.ApplyResources(this.controlMap, "controlMap");
			this.controlMap.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
			this.controlMap.BackgroundImage = null;
			this.controlMap.Font = null;
			this.controlMap.Name = "controlMap";
			this.controlMap.Paint += new System.Windows.Forms.PaintEventHandler(this.controlMap_Paint);
			this.controlMap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.controlMap_MouseMove);
			this.controlMap.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.controlMap_MouseDoubleClick);
			this.controlMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.controlMap_MouseDown);
			// 
			// controlBar
			// 
			this.controlBar.AccessibleDescription = null;
			this.controlBar.AccessibleName = null;
			resources.ApplyResources(this.controlBar, "controlBar");
			this.controlBar.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.controlBar.BackgroundImage = null;
			this.controlBar.Font = null;
			this.controlBar.Name = "controlBar";
			this.controlBar.Paint += new System.Windows.Forms.PaintEventHandler(this.controlBar_Paint);
			this.controlBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.controlBar_MouseMove);
			this.controlBar.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.controlBar_MouseDoubleClick);
			this.controlBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.controlBar_MouseDown);
			// 
			// controlPreview
			// 
			this.controlPreview.AccessibleDescription = null;
			this.controlPreview.AccessibleName = null;
			resources.ApplyResources(this.controlPreview, "controlPreview");
			this.controlPreview.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.controlPreview.BackgroundImage = null;
			this.controlPreview.Font = null;
			this.controlPreview.Name = "controlPreview";
			this.controlPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.controlPreview_Paint);
			this.controlPreview.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.controlPreview_MouseDoubleClick);
			// 
			// controlAlpha
			// 
			this.controlAlpha.AccessibleDescription = null;
			this.controlAlpha.AccessibleName = null;
			resources.ApplyResources(this.controlAlpha, "controlAlpha");
			this.controlAlpha.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.controlAlpha.BackgroundImage = null;
			this.controlAlpha.Font = null;
			this.controlAlpha.Name = "controlAlpha";
			this.controlAlpha.Paint += new System.Windows.Forms.PaintEventHandler(this.controlAlpha_Paint);
			this.controlAlpha.MouseMove += new System.Windows.Forms.MouseEventHandler(this.controlAlpha_MouseMove);
			this.controlAlpha.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.controlAlpha_MouseDoubleClick);
			this.controlAlpha.MouseDown += new System.Windows.Forms.MouseEventHandler(this.controlAlpha_MouseDown);
			// 
			// radioButtonHue
			// 
			this.radioButtonHue.AccessibleDescription = null;
			this.radioButtonHue.AccessibleName = null;
			resources.ApplyResources(this.radioButtonHue, "radioButtonHue");
			this.radioButtonHue.BackgroundImage = null;
			this.radioButtonHue.Font = null;
			this.radioButtonHue.Name = "radioButtonHue";
			this.radioButtonHue.Tag = "h";
			this.radioButtonHue.UseVisualStyleBackColor = true;
			this.radioButtonHue.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButtonSaturation
			// 
			this.radioButtonSaturation.AccessibleDescription = null;
			this.radioButtonSaturation.AccessibleName = null;
			resources.ApplyResources(this.radioButtonSaturation, "radioButtonSaturation");
			this.radioButtonSaturation.BackgroundImage = null;
			this.radioButtonSaturation.Font = null;
			this.radioButtonSaturation.Name = "radioButtonSaturation";
			this.radioButtonSaturation.Tag = "s";
			this.radioButtonSaturation.UseVisualStyleBackColor = true;
			this.radioButtonSaturation.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButtonBrightness
			// 
			this.radioButtonBrightness.AccessibleDescription = null;
			this.radioButtonBrightness.AccessibleName = null;
			resources.ApplyResources(this.radioButtonBrightness, "radioButtonBrightness");
			this.radioButtonBrightness.BackgroundImage = null;
			this.radioButtonBrightness.Font = null;
			this.radioButtonBrightness.Name = "radioButtonBrightness";
			this.radioButtonBrightness.Tag = "v";
			this.radioButtonBrightness.UseVisualStyleBackColor = true;
			this.radioButtonBrightness.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButtonRed
			// 
			this.radioButtonRed.AccessibleDescription = null;
			this.radioButtonRed.AccessibleName = null;
			resources.ApplyResources(this.radioButtonRed, "radioButtonRed");
			this.radioButtonRed.BackgroundImage = null;
			this.radioButtonRed.Font = null;
			this.radioButtonRed.Name = "radioButtonRed";
			this.radioButtonRed.Tag = "r";
			this.radioButtonRed.UseVisualStyleBackColor = true;
			this.radioButtonRed.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButtonGreen
			// 
			this.radioButtonGreen.AccessibleDescription = null;
			this.radioButtonGreen.AccessibleName = null;
			resources.ApplyResources(this.radioButtonGreen, "radioButtonGreen");
			this.radioButtonGreen.BackgroundImage = null;
			this.radioButtonGreen.Font = null;
			this.radioButtonGreen.Name = "radioButtonGreen";
			this.radioButtonGreen.Tag = "g";
			this.radioButtonGreen.UseVisualStyleBackColor = true;
			this.radioButtonGreen.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButtonBlue
			// 
			this.radioButtonBlue.AccessibleDescription = null;
			this.radioButtonBlue.AccessibleName = null;
			resources.ApplyResources(this.radioButtonBlue, "radioButtonBlue");
			this.radioButtonBlue.BackgroundImage = null;
			this.radioButtonBlue.Font = null;
			this.radioButtonBlue.Name = "radioButtonBlue";
			this.radioButtonBlue.Tag = "b";
			this.radioButtonBlue.UseVisualStyleBackColor = true;
			this.radioButtonBlue.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// textBoxHue
			// 
			this.textBoxHue.AccessibleDescription = null;
			this.textBoxHue.AccessibleName = null;
			resources.ApplyResources(this.textBoxHue, "textBoxHue");
			this.textBoxHue.BackgroundImage = null;
			this.textBoxHue.Font = null;
			this.textBoxHue.Name = "textBoxHue";
			this.textBoxHue.Tag = "h";
			this.textBoxHue.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxHue.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// textBoxSaturation
			// 
			this.textBoxSaturation.AccessibleDescription = null;
			this.textBoxSaturation.AccessibleName = null;
			resources.ApplyResources(this.textBoxSaturation, "textBoxSaturation");
			this.textBoxSaturation.BackgroundImage = null;
			this.textBoxSaturation.Font = null;
			this.textBoxSaturation.Name = "textBoxSaturation";
			this.textBoxSaturation.Tag = "s";
			this.textBoxSaturation.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxSaturation.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// textBoxBrightness
			// 
			this.textBoxBrightness.AccessibleDescription = null;
			this.textBoxBrightness.AccessibleName = null;
			resources.ApplyResources(this.textBoxBrightness, "textBoxBrightness");
			this.textBoxBrightness.BackgroundImage = null;
			this.textBoxBrightness.Font = null;
			this.textBoxBrightness.Name = "textBoxBrightness";
			this.textBoxBrightness.Tag = "v";
			this.textBoxBrightness.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxBrightness.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// textBoxRed
			// 
			this.textBoxRed.AccessibleDescription = null;
			this.textBoxRed.AccessibleName = null;
			resources.ApplyResources(this.textBoxRed, "textBoxRed");
			this.textBoxRed.BackgroundImage = null;
			this.textBoxRed.Font = null;
			this.textBoxRed.Name = "textBoxRed";
			this.textBoxRed.Tag = "r";
			this.textBoxRed.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxRed.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// textBoxGreen
			// 
			this.textBoxGreen.AccessibleDescription = null;
			this.textBoxGreen.AccessibleName = null;
			resources.ApplyResources(this.textBoxGreen, "textBoxGreen");
			this.textBoxGreen.BackgroundImage = null;
			this.textBoxGreen.Font = null;
			this.textBoxGreen.Name = "textBoxGreen";
			this.textBoxGreen.Tag = "g";
			this.textBoxGreen.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxGreen.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// textBoxBlue
			// 
			this.textBoxBlue.AccessibleDescription = null;
			this.textBoxBlue.AccessibleName = null;
			resources.ApplyResources(this.textBoxBlue, "textBoxBlue");
			this.textBoxBlue.BackgroundImage = null;
			this.textBoxBlue.Font = null;
			this.textBoxBlue.Name = "textBoxBlue";
			this.textBoxBlue.Tag = "b";
			this.textBoxBlue.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxBlue.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// labelHue
			// 
			this.labelHue.AccessibleDescription = null;
			this.labelHue.AccessibleName = null;
			resources.ApplyResources(this.labelHue, "labelHue");
			this.labelHue.Name = "labelHue";
			// 
			// labelSaturation
			// 
			this.labelSaturation.AccessibleDescription = null;
			this.labelSaturation.AccessibleName = null;
			resources.ApplyResources(this.labelSaturation, "labelSaturation");
			this.labelSaturation.Name = "labelSaturation";
			// 
			// labelBrightness
			// 
			this.labelBrightness.AccessibleDescription = null;
			this.labelBrightness.AccessibleName = null;
			resources.ApplyResources(this.labelBrightness, "labelBrightness");
			this.labelBrightness.Name = "labelBrightness";
			// 
			// textBoxHex
			// 
			this.textBoxHex.AccessibleDescription = null;
			this.textBoxHex.AccessibleName = null;
			resources.ApplyResources(this.textBoxHex, "textBoxHex");
			this.textBoxHex.BackgroundImage = null;
			this.textBoxHex.Font = null;
			this.textBoxHex.Name = "textBoxHex";
			this.textBoxHex.Tag = "x";
			this.textBoxHex.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxHex.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// labelHex
			// 
			this.labelHex.AccessibleDescription = null;
			this.labelHex.AccessibleName = null;
			resources.ApplyResources(this.labelHex, "labelHex");
			this.labelHex.Font = null;
			this.labelHex.Name = "labelHex";
			// 
			// labelAlphaP
			// 
			this.labelAlphaP.AccessibleDescription = null;
			this.labelAlphaP.AccessibleName = null;
			resources.ApplyResources(this.labelAlphaP, "labelAlphaP");
			this.labelAlphaP.Name = "labelAlphaP";
			// 
			// textBoxAlpha
			// 
			this.textBoxAlpha.AccessibleDescription = null;
			this.textBoxAlpha.AccessibleName = null;
			resources.ApplyResources(this.textBoxAlpha, "textBoxAlpha");
			this.textBoxAlpha.BackgroundImage = null;
			this.textBoxAlpha.Font = null;
			this.textBoxAlpha.Name = "textBoxAlpha";
			this.textBoxAlpha.Tag = "a";
			this.textBoxAlpha.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxAlpha.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// labelAlpha
			// 
			this.labelAlpha.AccessibleDescription = null;
			this.labelAlpha.AccessibleName = null;
			resources.ApplyResources(this.labelAlpha, "labelAlpha");
			this.labelAlpha.Font = null;
			this.labelAlpha.Name = "labelAlpha";
			// 
			// ColorPickerControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.textBoxHex);
			this.Controls.Add(this.textBoxAlpha);
			this.Controls.Add(this.labelAlphaP);
			this.Controls.Add(this.labelAlpha);
			this.Controls.Add(this.labelHex);
			this.Controls.Add(this.labelBrightness);
			this.Controls.Add(this.labelSaturation);
			this.Controls.Add(this.labelHue);
			this.Controls.Add(this.textBoxBlue);
			this.Controls.Add(this.textBoxGreen);
			this.Controls.Add(this.textBoxRed);
			this.Controls.Add(this.textBoxBrightness);
			this.Controls.Add(this.textBoxSaturation);
			this.Controls.Add(this.textBoxHue);
			this.Controls.Add(this.radioButtonBlue);
			this.Controls.Add(this.radioButtonGreen);
			this.Controls.Add(this.radioButtonRed);
			this.Controls.Add(this.radioButtonBrightness);
			this.Controls.Add(this.radioButtonSaturation);
			this.Controls.Add(this.radioButtonHue);
			this.Controls.Add(this.controlPreview);
			this.Controls.Add(this.controlBar);
			this.Controls.Add(this.controlMap);
			this.Controls.Add(this.controlAlpha);
			this.Font = null;
			this.Name = "ColorPickerControl";
			this.Load += new System.EventHandler(this.ColorPickerControl_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private ColorPickerControl.ControlDoubleBuffer controlMap;
		private ColorPickerControl.ControlDoubleBuffer controlBar;
		private ColorPickerControl.ControlDoubleBuffer controlPreview;
		private ColorPickerControl.ControlDoubleBuffer controlAlpha;
		private System.Windows.Forms.RadioButton radioButtonHue;
		private System.Windows.Forms.RadioButton radioButtonSaturation;
		private System.Windows.Forms.RadioButton radioButtonBrightness;
		private System.Windows.Forms.RadioButton radioButtonRed;
		private System.Windows.Forms.RadioButton radioButtonGreen;
		private System.Windows.Forms.RadioButton radioButtonBlue;
		private System.Windows.Forms.TextBox textBoxHue;
		private System.Windows.Forms.TextBox textBoxSaturation;
		private System.Windows.Forms.TextBox textBoxBrightness;
		private System.Windows.Forms.TextBox textBoxRed;
		private System.Windows.Forms.TextBox textBoxGreen;
		private System.Windows.Forms.TextBox textBoxBlue;
		private System.Windows.Forms.Label labelHue;
		private System.Windows.Forms.Label labelSaturation;
		private System.Windows.Forms.Label labelBrightness;
		private System.Windows.Forms.TextBox textBoxHex;
		private System.Windows.Forms.Label labelAlphaP;
		private System.Windows.Forms.TextBox textBoxAlpha;
		private System.Windows.Forms.Label labelAlpha;
		private System.Windows.Forms.Label labelHex;
	}
}
