// Stand-in for the DevExpress.XtraEditors edit controls (BaseEdit, TextEdit, ButtonEdit, ComboBoxEdit,
// SpinEdit, CheckEdit, PictureEdit, ColorEdit) and SplitContainerControl: thin WinForms controls that
// edit a value described by a repository item.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : Control
    {
        private RepositoryItem m_Properties;
        private object m_EditValue;

        public BaseEdit()
        {
            m_Properties = CreateRepositoryItem();
        }

        protected virtual RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        public RepositoryItem Properties { get { return m_Properties; } }

        /// <summary>An in-place edit works on the container's repository item itself.</summary>
        internal virtual void SetProperties(RepositoryItem item)
        {
            m_Properties = item;
        }

        public virtual string EditorTypeName { get { return "BaseEdit"; } }

        /// <summary>The control (a tree list) the edit is open in, null when it stands alone.</summary>
        public Control EditorContainer { get; internal set; }

        public bool IsModified { get; set; }

        public event EventHandler EditValueChanged;

        public virtual object EditValue
        {
            get { return m_EditValue; }
            set
            {
                if (!Equals(m_EditValue, value))
                {
                    m_EditValue = value;
                    OnEditValueChanged();
                }
            }
        }

        protected virtual void OnEditValueChanged()
        {
            if (EditValueChanged != null)
                EditValueChanged(this, EventArgs.Empty);
        }

        /// <summary>A key pressed inside the edit; raised as the edit's KeyDown, which the container hears.</summary>
        protected virtual void OnEditorKeyDown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }
    }

    public class TextEdit : BaseEdit
    {
        /// <summary>The text box inside the edit.</summary>
        public class TextBoxMaskBox : TextBox { }

        private readonly TextBoxMaskBox m_MaskBox;
        private object m_OriginalValue;
        private bool m_TextChangedByUser;

        public TextEdit()
        {
            m_MaskBox = new TextBoxMaskBox();
            m_MaskBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            m_MaskBox.Dock = DockStyle.Fill;
            m_MaskBox.KeyDown += delegate(object sender, KeyEventArgs e) { OnEditorKeyDown(e); };
            m_MaskBox.TextChanged += delegate { m_TextChangedByUser = true; IsModified = true; OnEditValueChanged(); };
            m_MaskBox.ContextMenuStrip = CreateTextMenu();
            Controls.Add(m_MaskBox);
            BackColor = SystemColors.Window;
        }

        private ContextMenuStrip CreateTextMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            Localizer texts = Localizer.Active;
            menu.Items.Add(texts.GetLocalizedString(StringId.TextBoxMenuUndo), null, delegate { m_MaskBox.Undo(); });
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(texts.GetLocalizedString(StringId.TextBoxMenuCut), null, delegate { m_MaskBox.Cut(); });
            menu.Items.Add(texts.GetLocalizedString(StringId.TextBoxMenuCopy), null, delegate { m_MaskBox.Copy(); });
            menu.Items.Add(texts.GetLocalizedString(StringId.TextBoxMenuPaste), null, delegate { m_MaskBox.Paste(); });
            menu.Items.Add(texts.GetLocalizedString(StringId.TextBoxMenuDelete), null, delegate { m_MaskBox.SelectedText = string.Empty; });
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(texts.GetLocalizedString(StringId.TextBoxMenuSelectAll), null, delegate { m_MaskBox.SelectAll(); });
            return menu;
        }

        public TextBoxMaskBox MaskBox { get { return m_MaskBox; } }

        public override string EditorTypeName { get { return "TextEdit"; } }

        internal override void SetProperties(RepositoryItem item)
        {
            base.SetProperties(item);
            m_MaskBox.ReadOnly = item.ReadOnly;
        }

        public override string Text
        {
            get { return m_MaskBox.Text; }
            set { m_MaskBox.Text = value; }
        }

        public int SelectionStart { get { return m_MaskBox.SelectionStart; } set { m_MaskBox.SelectionStart = value; } }
        public int SelectionLength { get { return m_MaskBox.SelectionLength; } set { m_MaskBox.SelectionLength = value; } }

        public bool CanUndo { get { return m_MaskBox.CanUndo; } }
        public void Undo() { m_MaskBox.Undo(); }
        public void SelectAll() { m_MaskBox.SelectAll(); }

        /// <summary>
        /// The value given stays the value while its text is not edited; edited text is parsed and
        /// handed to the repository item's ParseEditValue listeners.
        /// </summary>
        public override object EditValue
        {
            get
            {
                if (!m_TextChangedByUser)
                    return m_OriginalValue;
                return Properties.RaiseParseEditValue(ParseText(m_MaskBox.Text));
            }
            set
            {
                m_OriginalValue = value;
                m_MaskBox.Text = (value == null) ? string.Empty : FormatValue(value);
                m_TextChangedByUser = false;
                OnEditValueChanged();
            }
        }

        protected virtual string FormatValue(object value)
        {
            return Properties.GetDisplayText(value);
        }

        protected virtual object ParseText(string text)
        {
            return text;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            m_MaskBox.Focus();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyAppearance();
        }

        /// <summary>Takes the font and text alignment of the repository item's appearance.</summary>
        protected void ApplyAppearance()
        {
            // Only the font and the horizontal alignment are taken, once, when the handle is made;
            // DevExpress also applies the appearance's colours and follows later changes to it.
            AppearanceObject appearance = Properties.Appearance;
            if (appearance.Options.UseFont)
                m_MaskBox.Font = appearance.Font;
            if (appearance.Options.UseTextOptions)
                m_MaskBox.TextAlign = appearance.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right
                    : appearance.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
        }
    }

    public class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel m_ButtonPanel;
        private readonly FlowLayoutPanel m_LeftButtonPanel;

        public ButtonEdit()
        {
            m_ButtonPanel = NewButtonPanel(DockStyle.Right);
            m_LeftButtonPanel = NewButtonPanel(DockStyle.Left);
            MaskBox.KeyDown += MaskBox_KeyDown;
            UpdateButtons();
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }

        private FlowLayoutPanel NewButtonPanel(DockStyle dock)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = dock;
            panel.AutoSize = true;
            panel.WrapContents = false;
            panel.Margin = Padding.Empty;
            Controls.Add(panel);
            return panel;
        }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public override string EditorTypeName { get { return "ButtonEdit"; } }

        internal override void SetProperties(RepositoryItem item)
        {
            base.SetProperties(item);
            // Both non-standard styles only make the text read-only here, while in DevExpress
            // HideTextEditor hides the text area altogether and leaves just the buttons.
            if (Properties.TextEditStyle != TextEditStyles.Standard)
                MaskBox.ReadOnly = true;
            UpdateButtons();
        }

        /// <summary>Shows one small button for each visible button of the repository item.</summary>
        protected void UpdateButtons()
        {
            if (m_LeftButtonPanel == null || !(base.Properties is RepositoryItemButtonEdit))
                return;
            m_ButtonPanel.Controls.Clear();
            m_LeftButtonPanel.Controls.Clear();
            foreach (EditorButton button in Properties.Buttons)
            {
                if (!button.Visible)
                    continue;
                EditorButton target = button;
                Button control = new Button();
                control.Text = button.Image != null ? string.Empty : button.Text;
                control.Image = button.Image;
                control.Width = button.Width > 0 ? button.Width : 20;
                control.Enabled = button.Enabled;
                control.Margin = Padding.Empty;
                control.FlatStyle = FlatStyle.Flat;
                control.TabStop = false;
                control.Click += delegate { PerformClick(target); };
                (button.IsLeft ? m_LeftButtonPanel : m_ButtonPanel).Controls.Add(control);
            }
        }

        private void MaskBox_KeyDown(object sender, KeyEventArgs e)
        {
            // A button's shortcut clicks it, visible or not.
            foreach (EditorButton button in Properties.Buttons)
            {
                if (button.Shortcut != null && button.Shortcut.IsMatch(e.KeyData))
                {
                    PerformClick(button);
                    e.Handled = true;
                    return;
                }
            }
        }

        public void PerformClick(EditorButton button)
        {
            OnClickButton(button);
        }

        protected virtual void OnClickButton(EditorButton button)
        {
            Properties.RaiseButtonClick(this, button);
        }
    }

    public class ComboBoxEdit : ButtonEdit
    {
        private ContextMenuStrip m_Popup;
        private int m_LastIndex = -1;

        public ComboBoxEdit()
        {
            EditValueChanged += delegate
            {
                int index = SelectedIndex;
                if (index != m_LastIndex)
                {
                    m_LastIndex = index;
                    if (SelectedIndexChanged != null)
                        SelectedIndexChanged(this, EventArgs.Empty);
                }
            };
            MaskBox.MouseDown += delegate(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left && e.Clicks == 1 && Properties.ShowDropDown == ShowDropDown.SingleClick
                    && Properties.TextEditStyle != TextEditStyles.Standard)
                    ShowPopup();
            };
            MaskBox.DoubleClick += delegate
            {
                if (Properties.CycleOnDblClick && Properties.Items.Count > 0)
                    SelectedIndex = (SelectedIndex + 1) % Properties.Items.Count;
            };
            MaskBox.MouseWheel += delegate(object sender, MouseEventArgs e) { OnWheel(e); };
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemComboBox();
        }

        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        public override string EditorTypeName { get { return "ComboBoxEdit"; } }

        public event EventHandler SelectedIndexChanged;

        /// <summary>Place of the value among the items; -1 when it is none of them.</summary>
        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = (value >= 0 && value < Properties.Items.Count) ? Properties.Items[value] : null; }
        }

        public bool IsPopupOpen { get { return m_Popup != null && m_Popup.Visible; } }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            UpdateButtons();
            if (!Properties.AllowFocused)
            {
                TabStop = false;
                MaskBox.TabStop = false;
            }
        }

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            if (button.Index == Properties.ActionButtonIndex)
                ShowPopup();
        }

        /// <summary>Lists the items under the edit (at most DropDownRows, scrolling the rest); the one picked becomes the value.</summary>
        public void ShowPopup()
        {
            ContextMenuStrip popup = new ContextMenuStrip();
            foreach (object item in Properties.Items)
            {
                object value = item;
                ToolStripItem entry = popup.Items.Add(Properties.Items.GetItemDescription(item));
                entry.Click += delegate
                {
                    EditValue = value;
                    IsModified = true;
                    MaskBox.SelectAll();
                };
            }
            if (popup.Items.Count == 0)
                return;
            if (Properties.DropDownRows > 0 && popup.Items.Count > Properties.DropDownRows)
                popup.MaximumSize = new Size(0, Properties.DropDownRows * (popup.Items[0].Height + 1) + 4);
            m_Popup = popup;
            popup.Show(this, new Point(0, Height));
        }

        private void OnWheel(MouseEventArgs e)
        {
            if (Properties.RaiseMouseWheel(this, e) || IsPopupOpen || Properties.Items.Count == 0)
                return;
            int index = SelectedIndex + (e.Delta > 0 ? -1 : 1);
            if (index >= 0 && index < Properties.Items.Count)
                SelectedIndex = index;
        }

        protected override void OnEditorKeyDown(KeyEventArgs e)
        {
            // Only Alt+Down opens the list here; DevExpress also opens it with F4.
            if (e.KeyData == (Keys.Alt | Keys.Down))
            {
                ShowPopup();
                e.Handled = true;
                return;
            }
            base.OnEditorKeyDown(e);
        }
    }

    /// <summary>A push button.</summary>
    public class SimpleButton : Button { }

    public class VScrollBar : System.Windows.Forms.VScrollBar { }

    public class HScrollBar : System.Windows.Forms.HScrollBar { }

    public class SpinEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSpinEdit();
        }

        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        public override string EditorTypeName { get { return "SpinEdit"; } }

        /// <summary>The text is read as a decimal; text that is no number gives null.</summary>
        protected override object ParseText(string text)
        {
            decimal value;
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
                return value;
            return null;
        }

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            if (button.Kind == ButtonPredefines.SpinUp || button.Kind == ButtonPredefines.SpinDown)
                Spin(button.Kind == ButtonPredefines.SpinUp ? 1 : -1);
        }

        protected override void OnEditorKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up || e.KeyData == Keys.Down)
            {
                Spin(e.KeyData == Keys.Up ? 1 : -1);
                e.Handled = true;
                return;
            }
            base.OnEditorKeyDown(e);
        }

        /// <summary>
        /// The step is always one and the result is held to no minimum or maximum, unlike
        /// DevExpress, whose SpinEdit steps by the repository item's Increment and keeps the value
        /// within MinValue and MaxValue when they are set.
        /// </summary>
        private void Spin(int step)
        {
            object value = ParseText(Text);
            decimal current = (value is decimal) ? (decimal)value : 0m;
            Text = (current + step).ToString(CultureInfo.CurrentCulture);
        }
    }

    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox m_CheckBox;

        public CheckEdit()
        {
            m_CheckBox = new CheckBox();
            m_CheckBox.Dock = DockStyle.Fill;
            m_CheckBox.CheckedChanged += delegate { IsModified = true; OnEditValueChanged(); };
            m_CheckBox.KeyDown += delegate(object sender, KeyEventArgs e) { OnEditorKeyDown(e); };
            Controls.Add(m_CheckBox);
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckEdit();
        }

        public override string EditorTypeName { get { return "CheckEdit"; } }

        public bool Checked
        {
            get { return m_CheckBox.Checked; }
            set { m_CheckBox.Checked = value; }
        }

        public override object EditValue
        {
            get { return Properties.RaiseParseEditValue(m_CheckBox.Checked); }
            // A value that is not a bool simply unchecks the box here, whereas DevExpress compares
            // it with the repository item's ValueChecked and ValueUnchecked and can show a grayed
            // state.
            set { m_CheckBox.Checked = (value is bool) && (bool)value; }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            m_CheckBox.Enabled = Enabled;
        }
    }

    public class PictureEdit : BaseEdit
    {
        private readonly PictureBox m_Picture;

        public PictureEdit()
        {
            m_Picture = new PictureBox();
            m_Picture.Dock = DockStyle.Fill;
            m_Picture.SizeMode = PictureBoxSizeMode.Zoom;
            Controls.Add(m_Picture);
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPictureEdit();
        }

        public override string EditorTypeName { get { return "PictureEdit"; } }

        public override object EditValue
        {
            get { return m_Picture.Image; }
            // Only an Image is shown and any other value clears the picture, whereas DevExpress
            // also takes image bytes as the value; setting it here raises no EditValueChanged,
            // unlike DevExpress.
            set { m_Picture.Image = value as Image; }
        }
    }

    /// <summary>Edits a colour: a swatch with its name, and a button that opens the colour dialog.</summary>
    public class ColorEdit : ButtonEdit
    {
        private Color m_Color = Color.Empty;

        public ColorEdit()
        {
            MaskBox.ReadOnly = true;
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemColorEdit();
        }

        public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }

        public override string EditorTypeName { get { return "ColorEdit"; } }

        public event EventHandler ColorChanged;

        public Color Color
        {
            get { return m_Color; }
            set
            {
                if (m_Color != value)
                {
                    m_Color = value;
                    MaskBox.BackColor = value.IsEmpty ? SystemColors.Window : value;
                    MaskBox.Text = value.IsEmpty ? string.Empty : (value.IsNamedColor ? value.Name : ColorTranslator.ToHtml(value));
                    if (ColorChanged != null)
                        ColorChanged(this, EventArgs.Empty);
                }
            }
        }

        public override object EditValue
        {
            get { return m_Color; }
            set { Color = (value is Color) ? (Color)value : Color.Empty; }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            UpdateButtons();
        }

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            // Any button opens the system colour dialog here, whereas DevExpress drops down its
            // own colour picker under the edit.
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = m_Color;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Color = dialog.Color;
            }
        }
    }

    /// <summary>Two panels and a splitter; SplitterPosition is the width of the first panel.</summary>
    public class SplitContainerControl : SplitContainer
    {
        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set
            {
                int max = Math.Max(Panel1MinSize, Width - Panel2MinSize - SplitterWidth);
                SplitterDistance = Math.Max(Panel1MinSize, Math.Min(value, max));
            }
        }
    }
}
