/*
 * A form row that pairs a label with one of three editors (text box, combo box or check box) and a
 * browse button that fills the text from a file or folder dialog. ControlType chooses which editor
 * is shown. ControlSize and LabelText lay the row out using sizes that the constructor scales from
 * the screen DPI. Text reads the shown editor but writes all three. TextChanged, Traversed and
 * OnFocus are raised through private delegate fields. An attached CustomProperty can make
 * RefreshFromProperty switch the control to a combo box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Jalnora.ReverseEngineering.Config;
using Jalnora.ReverseEngineering.Config.Util;
using Jalnora.ReverseEngineering.Config.Properties;
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Controls.Resources;
using Jalnora.ReverseEngineering.Core.Util;
using Jalnora.ReverseEngineering.Core.Util.Types;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;


namespace Jalnora.ReverseEngineering.Controls
{
	/// <summary>
	/// Summary description for BrowseableEdit.
	/// </summary>
	public partial class BrowseableEdit : UserControl, IPropertyControl
	{
		#region Constructor and Dispose
		public delegate void OnFocusEventHandler(object sender, EventArgs e);
		public delegate void TraversedEventHandler(object sender, EventArgs e);
		public delegate void TextChangedEventHandler(object sender, EventArgs e);
		public delegate void PropertyChanged();

		/// <summary>
		/// Height of the inner edit box after designer layout; the constructor gives it to this
		/// control and to every edit and label size.
		/// </summary>
		public int dpiHeight
		{
			get;
			private set;            
		}

		public BrowseableEdit()
		{
			// This call is required by the Windows.Forms Designer.		
			InitializeComponent();

			controlType = ControlTypes.EditBox;
			browseType = BrowseTypes.File;
			controlSize = ControlSizes.Large;			
			label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// Widths are laid out for 96 DPI, then scaled by DpiX/96 and truncated: at 144 DPI the
			// factor is 1.5, giving a 168-pixel label and edit offset and edits of 277, 135 and 67
			// pixels.
			using (Graphics g = this.CreateGraphics())
			{
				dpiHeight = editBox.Height;
				this.Height = dpiHeight;
				defaultEditLocation = new Point((int)((g.DpiX/96)*112), 0);
				largeEditSize = new Size((int)((g.DpiX/96)*185), dpiHeight);
				mediumEditSize = new Size((int)((g.DpiX/96)*90), dpiHeight);
				smallEditSize = new Size((int)((g.DpiX/96)*45), dpiHeight);
				defaultLabelSize = new Size((int)((g.DpiX/96)*112), dpiHeight);				
			}
        
			currentEditSize = largeEditSize;
			enabled = true;
			editable = true;
			numericInput = false;
			concatenatePaths = false;
			associatedProperty = null;
		}
		
		/// <summary>
		/// Chains to the default constructor so every size exists before RefreshFromProperty may
		/// switch the control to a combo box.
		/// </summary>
		public BrowseableEdit(CustomProperty property)
			: this()
		{
			associatedProperty = property;
			this.RefreshFromProperty();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private String mLabelTextResourceId;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Jalnora.ReverseEngineering.Controls.BrowseableEdit));
			this.editBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.browseButton = new Infragistics.Win.Misc.UltraButton();
			this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
			this.label = new System.Windows.Forms.Label();
			this.comboBox = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.openFolderDlg = new System.Windows.Forms.FolderBrowserDialog();
			this.checkBox = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this.editBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBox)).BeginInit();
			this.SuspendLayout();
			// 
			// editBox
			// 
			resources.ApplyResources(this.editBox, "editBox");
			this.editBox.Name = "editBox";
			this.editBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboEdit_KeyPress);
			this.editBox.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.editBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboEdit_KeyDown);
			// 
			// browseButton
			// 
			resources.ApplyResources(this.browseButton, "browseButton");
			this.browseButton.Name = "browseButton";
			this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
			// 
			// label
			// 
			resources.ApplyResources(this.label, "label");
			this.label.Name = "label";
			this.label.Dock = DockStyle.Left;
			this.label.Click += new System.EventHandler(this.label_Click);
			this.label.GotFocus += new System.EventHandler(this.control_GotFocus);
			// 
			// comboBox
			// 
			resources.ApplyResources(this.comboBox, "comboBox");
			this.comboBox.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.comboBox.Name = "comboBox";
			this.comboBox.ValueChanged += new System.EventHandler(this.comboBox_ValueChanged);
			this.comboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboEdit_KeyPress);
			this.comboBox.GotFocus += new System.EventHandler(this.control_GotFocus);
			this.comboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboEdit_KeyDown);
			// 
			// checkBox
			// 
			resources.ApplyResources(this.checkBox, "checkBox");
			this.checkBox.Name = "checkBox";
			this.checkBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			this.checkBox.GotFocus += new System.EventHandler(this.control_GotFocus);
			// 
			// BrowseableEdit
			// 
			this.Controls.Add(this.checkBox);
			this.Controls.Add(this.comboBox);
			this.Controls.Add(this.label);
			this.Controls.Add(this.browseButton);
			this.Controls.Add(this.editBox);
			this.Name = "BrowseableEdit";
			resources.ApplyResources(this, "$this");
			this.EnabledChanged += new System.EventHandler(this.BrowseableEdit_EnabledChanged);
			((System.ComponentModel.ISupportInitialize)(this.editBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// Raised by the Text setter, combo value changes and check box changes; a null delegate
		/// means nobody is subscribed.
		/// </summary>
		private void DoTextChanged()
    {
			if (textChanged != null) 
			{
				textChanged(this, new EventArgs());
			}
		}
		/// <summary>
		/// Hides Control.TextChanged, so handlers attached through a plain Control reference land
		/// on the base event and are not called by DoTextChanged.
		/// </summary>
		public new event TextChangedEventHandler TextChanged
		{
			add 
			{ 
				this.textChanged += value;
			}
			remove 
			{ 
				this.textChanged -= value;
			}
		}

    /// <summary>
    /// Raised from comboEdit_KeyDown when Tab is pressed in the edit or combo box.
    /// </summary>
    private void DoTraversed()
    {
      if (traversed != null)
      {
        traversed(this, new EventArgs());
      }
    }
    public event TraversedEventHandler Traversed
    {
      add
      {
        this.traversed += value;
      }
      remove
      {
        this.traversed -= value;
      }
    }

    /// <summary>
    /// Not raised while triggerOnFocus is false, which RefreshFromProperty uses to focus the combo
    /// box silently.
    /// </summary>
    private void DoOnFocus()
    {
      if (onFocus != null)
      {
        onFocus(this, new EventArgs());
      }
    }

    public event OnFocusEventHandler OnFocus
    {
      add
      {
        this.onFocus += value;
      }
      remove
      {
        this.onFocus -= value;
      }
    }
		#region Properties
		public string Filter
		{
			get
			{
				return openFileDlg.Filter;
			}
			set
			{
				openFileDlg.Filter = value;
			}
		}

		/// <summary>
		/// The dialog used depends on BrowseType at that moment, so set BrowseType first; for any
		/// other browse type the getter returns an empty string and the setter does nothing.
		/// </summary>
		public string DialogTitle
		{
			get
			{
				if (browseType == BrowseTypes.File)
				{
					return openFileDlg.Title;
				}
				else if (browseType == BrowseTypes.Folder)
				{
					return openFolderDlg.Description;
				}
				else
				{
					return "";
				}
			}
			set
			{
				if (browseType == BrowseTypes.File)
				{
					openFileDlg.Title = value;
				}
				else if (browseType == BrowseTypes.Folder)
				{
					openFolderDlg.Description = value;
				}
			}
		}

		public bool ButtonVisible
		{
			get
			{
				return browseButton.Visible;
			}
			set
			{
				browseButton.Visible = value;
			}
		}

		public bool Editable
		{
			get
			{
				return editable;
			}
			set
			{
				editable = value;
			}
		}

		public bool NumericInput
		{
			get
			{
				return numericInput;
			}
			set
			{
				numericInput = value;
			}
		}

		/// <summary>
		/// When true and the text is not blank, a file chosen with the browse button is appended
		/// after a semicolon instead of replacing the text.
		/// </summary>
		public bool ConcatenatePaths
		{
			get
			{
				return concatenatePaths;
			}
			set
			{
				concatenatePaths = value;
			}
		}

		public CustomProperty AssociatedProperty
		{
			get
			{
				return associatedProperty;
			}
		}

		/// <summary>
		/// Routing depends on ControlType at set time, so set ControlType first. An empty label
		/// gives its space to the editors: at 96 DPI in Large size they move to the label's spot
		/// and widen to 112 + 185 = 297 pixels. A non-empty label gets a trailing colon, so "Name"
		/// becomes "Name:". Setting ControlSize later resets the editor width to currentEditSize.
		/// </summary>
		public string LabelText
		{
			get 
			{ 
				if (controlType != ControlTypes.CheckBox)
				{
					return label.Text;
				}
				else
				{
					return checkBox.Text;
				}
			}
			set 
			{	
				if (controlType != ControlTypes.CheckBox)
				{
					label.Text = value;
					if (label.Text.Equals(""))
					{
						editBox.Location = label.Location;
						comboBox.Location = label.Location;
						label.Size = new System.Drawing.Size(0,0);
						editBox.Size = new System.Drawing.Size(defaultLabelSize.Width + currentEditSize.Width, defaultLabelSize.Height);
						comboBox.Size = new System.Drawing.Size(defaultLabelSize.Width + currentEditSize.Width, defaultLabelSize.Height);
					}
					else
					{
						if (!label.Text.EndsWith(":"))
						{
							label.Text = label.Text + ":";
						}
						editBox.Location = defaultEditLocation;                
						comboBox.Location = defaultEditLocation;
						label.Size = defaultLabelSize;
						editBox.Size = currentEditSize;
						comboBox.Size = currentEditSize;
					}
				}
				else
				{
					label.Text = "";
					checkBox.Text = value;
					checkBox.Location = defaultEditLocation;
				}
			}
		}

		/// <summary>
		/// Looks the key up in the MessagesLabels resources; when there is no entry, the key itself
		/// becomes the label.
		/// </summary>
		public string LabelTextResourceId
		{
			get 
			{ 
				return mLabelTextResourceId; 
			}
			set
			{
				this.mLabelTextResourceId = value;
				ResourceManager resourceManager = new ResourceManager("Jalnora.ReverseEngineering.Controls.Resources.MessagesLabels", typeof(MessagesLabels).Assembly);
				String resourceValue = resourceManager.GetString(value);
				if (resourceValue != null)
					this.LabelText = resourceValue;
				else
				{
					if (value != null)
						LabelText = value;
				}
			}
		}

		/// <summary>
		/// Resizes the edit and combo box but does not move them; the chosen size is also the width
		/// LabelText uses later.
		/// </summary>
		public ControlSizes ControlSize
		{
			get 
			{ 
				return controlSize; 
			}
			set
			{
				controlSize = value;
				if (controlSize == ControlSizes.Small)
				{
					currentEditSize = smallEditSize;
				}
				else if (controlSize == ControlSizes.Medium)
				{
					currentEditSize = mediumEditSize;
				}
				else if (controlSize == ControlSizes.Large)
				{
					currentEditSize = largeEditSize;
				}

				editBox.Size = currentEditSize;
				comboBox.Size = currentEditSize;
			}
		}

		public ControlTypes ControlType
		{
			get 
			{ 
				return controlType; 
			}
			set
			{
				controlType = value;            
				editBox.Visible = (controlType == ControlTypes.EditBox);            
				comboBox.Visible = (controlType == ControlTypes.ComboBox);
				checkBox.Visible = (controlType == ControlTypes.CheckBox);
			}
		}

		public BrowseTypes BrowseType
		{
			get 
			{
				return browseType; 
			}
			set
			{ 
				browseType = value; 
			}
		}

		public char PasswordChar
		{
			get
			{
				return editBox.PasswordChar;
			}
			set
			{
				editBox.PasswordChar = value;
			}
		}

		/// <summary>
		/// Hides Control.Enabled: it stores the flag and passes it to each child control, and does
		/// not set the base control's enabled state.
		/// </summary>
		public new bool Enabled
		{
			get 
			{ 
				return enabled; 
			}
			set
			{
				enabled = value;
				editBox.Enabled = enabled;
				comboBox.Enabled = enabled;
				checkBox.Enabled = enabled;
				browseButton.Enabled = enabled;
			}
		}

		/// <summary>
		/// Reports false whenever the control is not in CheckBox mode, even if the hidden check box
		/// is checked.
		/// </summary>
		public bool Checked
		{
			get 
			{
				return ((this.controlType == ControlTypes.CheckBox) && (checkBox.Checked));
			}
			set
			{
				checkBox.Checked = value;
			}
		}

		/// <summary>
		/// The check box reads as "True" or "False" from bool.ToString, and the setter compares
		/// with "true" ignoring case, so the value round-trips. The setter writes every editor
		/// whatever the ControlType and then raises TextChanged.
		/// </summary>
		public override string Text
		{
			get 
			{ 
				if (controlType == ControlTypes.EditBox)
				{
					return editBox.Text;
				}
				else if (controlType == ControlTypes.ComboBox)
				{
					return comboBox.Text;
				}
				else if (controlType == ControlTypes.CheckBox)
				{
					return checkBox.Checked.ToString();
				}
				else
				{
					return "";
				}
			}
			set
			{
				editBox.Text = value;
				comboBox.Text = value;
				checkBox.Checked = StringUtil.EqualsIgnoreCase(value, "true");
				DoTextChanged();
			}
		}
		#endregion

		public void ClearItems()
		{
			comboBox.Items.Clear();
		}

		public void AddItem(object item)
		{
			comboBox.Items.Add(item);
		}

		/// <summary>
		/// File mode opens in the folder of the current text, cut at the last backslash, so
		/// "C:\data\model.xml" opens in "C:\data". Text without a backslash opens in the
		/// FilesManager's DVGPath. Results go through the Text setter, so TextChanged fires.
		/// </summary>
		private void browseButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (browseType == BrowseTypes.File)
				{
					// Default Dir
					string fileName = editBox.Text;
					if (!fileName.Equals(""))
					{
						int ix = fileName.LastIndexOf(@"\");
						if (ix != -1)
						{
							openFileDlg.InitialDirectory = fileName.Substring(0, ix);
						}
						else
						{
							openFileDlg.InitialDirectory = DVGSystemClass.Instance.FilesManager.DVGPath;
						}
					}

					if (openFileDlg.ShowDialog() == DialogResult.OK)
					{
						// Blank text or no concatenation replaces the value; otherwise "a.xml"
						// plus a chosen "b.xml" becomes "a.xml;b.xml".
						if (!concatenatePaths || this.Text.Trim().Equals(""))
						{
							this.Text = openFileDlg.FileName;
						}
						else if (concatenatePaths)
						{
							this.Text = this.Text + ";" + openFileDlg.FileName;
						}
          }
				}
				else if (browseType == BrowseTypes.Folder)
				{
					if (openFolderDlg.ShowDialog() == DialogResult.OK)
					{
						this.Text = openFolderDlg.SelectedPath;
          }
				}
			}
			finally
			{
				openFileDlg.Dispose();
				openFolderDlg.Dispose();						
			}
		}

		/// <summary>
		/// Inside this class this.Enabled resolves to the hiding property, so the children get the
		/// stored flag rather than the base control's state.
		/// </summary>
		private void BrowseableEdit_EnabledChanged(object sender, System.EventArgs e)
		{
			editBox.Enabled = this.Enabled;
			comboBox.Enabled = this.Enabled;
			checkBox.Enabled = this.Enabled;
			browseButton.Enabled = this.Enabled;
		}

		private void comboBox_ValueChanged(object sender, System.EventArgs e)
		{
			DoTextChanged();
		}

		/// <summary>
		/// Shared by the edit and combo box. Setting Handled keeps the character out of the box;
		/// values assigned through the Text setter are not filtered.
		/// </summary>
		private void comboEdit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (editable == false)
			{
				e.Handled = true;
			}
			else
			{
				if (numericInput)
				{
					Regex reg = new Regex("[0-9]");
					if (!reg.IsMatch(e.KeyChar.ToString()))
					{
						// Backspace also arrives as a KeyPress character, so it is let through to
						// keep deletion working in numeric mode.
						if (!e.KeyChar.ToString().Equals(""+(char)Keys.Back))
						{
							e.Handled = true;
						}
					}
				}
			}
		}

		private void comboEdit_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Tab)
			{
				DoTraversed();
			}
		}

		private void label_Click(object sender, EventArgs e)
		{
			SetFocusSafe();
		}

		private void checkBox_CheckedChanged(object sender, EventArgs e)
		{
			DoTextChanged();
		}

    /// <summary>
    /// Hides Control.Invoke(Delegate) and skips the call once the control is disposed; calls made
    /// through a Control reference do not go through this check.
    /// </summary>
    public new void Invoke(Delegate method)
    {
      if (!IsDisposed)
      {
        base.Invoke(method);
      }
    }

		/// <summary>
		/// AlaGX is true when the property has a converter, cast to CustomStringConverter, that
		/// returns at least one value; the switch to ComboBox happens before
		/// RefreshControlProperties runs.
		/// </summary>
		public void RefreshFromProperty()
		{
			if (associatedProperty != null)
			{
				bool AlaGX = (associatedProperty.Converter != null) && ((CustomStringConverter)associatedProperty.Converter).GetValuesArray().Length > 0;
				if (AlaGX)
				{
					this.ControlType = ControlTypes.ComboBox;
				}
				associatedProperty.RefreshControlProperties();
				if (AlaGX)
				{
					// Turning triggerOnFocus off around Focus stops this programmatic focus from
					// raising OnFocus.
					triggerOnFocus = false;                    
                    comboBox.Focus();
					triggerOnFocus = true;
				}
			}
		}

		/// <summary>
		/// Focuses the editor for the current ControlType; for any other type nothing is focused.
		/// </summary>
		public void SetFocusSafe()
		{
			if (controlType == ControlTypes.EditBox)
			{
				editBox.Focus();
			}
			else if (controlType == ControlTypes.ComboBox)
			{
				comboBox.Focus();
			}
			else if (controlType == ControlTypes.CheckBox)
			{
				checkBox.Focus();
			}
		}

    private void control_GotFocus(object sender, EventArgs e)
    {
      if (triggerOnFocus)
      {
        DoOnFocus();
      }
    }
		bool IPropertyControl.Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}

    private CustomProperty associatedProperty;

		#region Attributes
		private ControlSizes controlSize;
		private ControlTypes controlType;
		private BrowseTypes browseType;

		private Point defaultEditLocation;
		private Size largeEditSize, mediumEditSize, smallEditSize, currentEditSize, defaultLabelSize;
		private bool enabled, editable, numericInput, concatenatePaths, triggerOnFocus = true;
    private TextChangedEventHandler textChanged;
    private TraversedEventHandler traversed;
    private OnFocusEventHandler onFocus;

		private UltraTextEditor editBox;
		private Infragistics.Win.Misc.UltraButton browseButton;
		private OpenFileDialog openFileDlg;
		private Label label;
		
		private UltraComboEditor comboBox;
		private FolderBrowserDialog openFolderDlg;
		private UltraCheckEditor checkBox;
		#endregion
	}
}
